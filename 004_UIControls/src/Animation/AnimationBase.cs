using System;
using System.Diagnostics.Contracts;
using Engine.Operations;

namespace UIControls.Animation
{
    /// <summary>
    /// Animáció alapja, ez a legáltalánosabb interészt adja.
    /// </summary>
    public abstract class AnimationBase
    {
        /// <summary>
        /// Az animációt számításra használt szolgáltatás referenciája.
        /// </summary>
        protected readonly IAnimationService service;

        /// <summary>
        /// Elsődleges pörgetési függvény.
        /// </summary>
        protected abstract void TickCore();

        #region Fields
        /// <summary>
        /// The enum's integer value is the number of Tick calls needed per TickCore call.
        /// </summary>
        private AnimationSpeed speed = AnimationSpeed.Normal;
        private AnimationType animationType = AnimationType.End_Noevent;
        private AnimationDirection direction = AnimationDirection.Up;
        /// <summary>
        /// Stored only; nothing here reads it.
        /// </summary>
        private OperationBase operation = null;

        /// <summary>
        /// A beállított gyorsaság eléréshez számláló.
        /// </summary>
        protected int speedCounter = 0;
        #endregion

        #region Properties
        /// <summary>
        /// Animáció sebessége.
        /// </summary>
        public AnimationSpeed Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        /// <summary>
        /// Az animáció hossza.
        /// </summary>
        public AnimationType AnimationType
        {
            get { return animationType; }
            set { animationType = value; }
        }

        /// <summary>
        /// Az animáció iránya.
        /// </summary>
        public AnimationDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }
        public OperationBase Operation
        {
            get { return operation; }
            set { operation = value; }
        }
        #endregion

        #region CTOR
        /// <summary>
        /// Ez a konstruktor csak és kizárólagos elkéri az <see cref="IAnimationService"/> interészt,
        /// </summary>
        public AnimationBase()
        {
            // The service is resolved once per instance at construction.
            service = Engine.Services.Get<IAnimationService>();
        }
        #endregion

        /// <summary>
        /// Az elsődleges interész számítási műveletét végrehajtja.
        /// </summary>
        public void Tick()
        {
            if (speed == AnimationSpeed.Paused) return;
            speedCounter++;
            // E.g. a speed whose value is 3 runs TickCore on every third Tick; a value of 0 or 1
            // runs it on every Tick.
            if (speedCounter < (int)speed) return;
            speedCounter = 0;
            this.TickCore();
        }

        #region Events
        /// <summary>
        /// Az animáció végét jelző esemény.
        /// </summary>
        public event EventHandler AnimationEnded;

        /// <summary>
        /// Az animáció végét jelző eseményt tüzelő metódus.
        /// </summary>
        protected void FireEndEvent()
        {
            // Copying the handler to a local first would avoid a race if handlers are removed on
            // another thread.
            if (AnimationEnded != null) AnimationEnded(this, EventArgs.Empty);
        }
        #endregion
    }
}
