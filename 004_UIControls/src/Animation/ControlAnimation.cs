using System.Windows.Forms;

namespace UIControls.Animation
{
    /// <summary>
    /// Ez az interészt adja egy kontrolra vonatkoztatott animációinak.
    /// </summary>
    public abstract class ControlAnimation<TClass> : AnimationBase
    {
        private readonly Control control;
        protected TClass initValue;
        protected TClass targetValue;
        protected TClass nextValue;

        #region Properties
        /// <summary>
        /// Amely kontrolra vonatkozik.
        /// </summary>
        public Control Control
        {
            get { return control; }
        }

        /// <summary>
        /// Kezdeti érték.
        /// </summary>
        public TClass InitialValue
        {
            get { return initValue; }
            set { initValue = value; }
        }

        /// <summary>
        /// Cél érték.
        /// </summary>
        public TClass TargetValue
        {
            get { return targetValue; }
            set { targetValue = value; }
        }
        #endregion

        #region CTOR
        /// <summary>
        /// Ez a CTOR kéri el a kontrolt és megadja az animáció elemeit.
        /// </summary>
        /// <param name="control">A kontroll</param>
        /// <param name="initValue">A kezdőérték</param>
        /// <param name="targetValue">A célérték</param>
        public ControlAnimation(Control control, TClass initValue, TClass targetValue)
        {
            this.control = control;
            // nextValue starts at the initial value and is what subclasses advance.
            this.initValue = this.nextValue = initValue;
            this.targetValue = targetValue;

            this.Direction = AnimationDirection.Up;         // alapértelmezett: uppolunk
            System.IComparable ic1 = initValue as System.IComparable, ic2 = targetValue as System.IComparable;
            // Only comparable values decide the direction; others stay Up. E.g. opacity 1.0 toward
            // 0.3 gives Down.
            if (ic1 != null && ic2 != null) this.Direction = ic1.CompareTo(ic2) > 0 ? AnimationDirection.Down : AnimationDirection.Up;
        }
        #endregion

        /// <summary>
        /// Megfordítja az animáció irányát.
        /// </summary>
        public void ChangeAnimationDirection()
        {
            // az animációt előre vagy hátra játszuk:
            this.Direction = this.Direction == AnimationDirection.Up ? AnimationDirection.Down : AnimationDirection.Up;

            // és az irány-hatása mer'kiyszámolhatod, hogy a kettő közül melyik a nagyobb, ha csak ennyi kell
            // és akkor a forward kisebbik animálós, vagy fordítva...
            TClass buffer = initValue;
            // Swapping the ends along with the direction keeps the target the value being
            // approached.
            initValue = targetValue;
            targetValue = buffer;
        }
    }
}
