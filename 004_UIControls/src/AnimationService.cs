/*
 * Drives all registered animations from one Windows Forms timer. StartAnimation adds an animation
 * once and starts the timer, and StopAnimation removes it and stops the timer when none remain. On
 * each tick, DoAnimation walks the list and calls Tick on every entry, taking the lock only while
 * fetching one entry, so other threads can change the list between fetches.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using UIControls.Animation;

namespace UIControls
{
   internal class AnimationService : IAnimationService
   {
      #region Fields

      private List<AnimationBase> animations = new List<AnimationBase>();
      private System.Windows.Forms.Timer innerTimer = new System.Windows.Forms.Timer();
      /// <summary>
      /// Guards the animations list. It is held only around list access and never while an
      /// animation's Tick runs.
      /// </summary>
      private object syncObject = new object();

      #endregion

      internal AnimationService()
      {
         // Asks for ticks as often as the Windows Forms timer allows.
         innerTimer.Interval = 1;
         innerTimer.Tick += DoAnimation;
      }

      #region Implementation of IAnimationService

      public void StartAnimation(AnimationBase animation)
      {
         bool lockTaken = false;
         try
         {
            Monitor.Enter(syncObject, ref lockTaken);

            // Adding an animation that is already registered does nothing, so each animation is
            // ticked once per pass.
            if (!animations.Contains(animation))
               animations.Add(animation);
         }
         finally
         {
            if (lockTaken)
               Monitor.Exit(syncObject);
         }

         if (!innerTimer.Enabled)
            innerTimer.Start();
      }

      public void StopAnimation(AnimationBase animation)
      {
         bool lockTaken = false;
         try
         {
            Monitor.Enter(syncObject, ref lockTaken);
            if (animations.Contains(animation))
               animations.Remove(animation);
         }
         finally
         {
            if (lockTaken)
               Monitor.Exit(syncObject);
         }

         if (animations.Count < 1)
            innerTimer.Stop();
      }

      public bool IsAnimating(AnimationBase animation)
      {
         return animations.Contains(animation);
      }

      #endregion

      private void DoAnimation(object sender, EventArgs e)
      {
         // The timer stays off during the pass so no further tick is raised while animations run,
         // and it is switched back on afterwards.
         innerTimer.Enabled = false;

         int pos = 0;

         while (pos < animations.Count)
         {
            AnimationBase current = null;
            bool lockTaken = false;
            try
            {
               Monitor.Enter(syncObject, ref lockTaken);

               // Checked again under the lock because the list may have shrunk after the loop
               // condition was tested.
               if (pos < animations.Count)
                  current = animations[pos++];
            }
            finally
            {
               if (lockTaken)
                  Monitor.Exit(syncObject);
            }

            if (null != current)
               current.Tick();
         }

         innerTimer.Enabled = true;
      }
   }
}
