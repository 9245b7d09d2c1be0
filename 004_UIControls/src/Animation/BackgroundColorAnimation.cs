using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Animation
{
    /// <summary>
    /// A megadott kontrol háttérszínét animálja a kezdő- és a célszín között.
    /// </summary>
    public class BackgroundColorAnimation : ControlAnimation<Color>
    {
        private bool reachedLimit = false;
        /// <summary>
        /// A 0-to-1 blend factor between initValue and targetValue, not the colour itself.
        /// </summary>
        private double currentValue = 0;

        private double minValue = 0;
        private double maxValue = 1;
        
        private double animationStep = 0.05;

        #region Properties

        public double AnimationStep
        {
            get { return animationStep; }
            set { animationStep = value; }
        }
        #endregion

        #region CTOR
        public BackgroundColorAnimation(Control control, Color startColor, Color targetColor)
            : base(control, startColor, targetColor)
        {
        }
        #endregion

        protected override void TickCore()
        {
            Control control = this.Control;
            // The blend factor is updated before the colour is applied.
            this.SetNextValue();
            
            // eredményt átad:
            control.BackColor = UIControls.Helper.GetCloserColor(this.initValue, this.targetValue, currentValue);
        }

        // csak állításjelleg, nem végzünk érdemdi cselekvést ebben.
        private void SetNextValue()
        {
            #region Előkészítés

            // pörgetünk lehetőleg:
            if (this.Direction == AnimationDirection.Up)
                this.currentValue += this.animationStep;
            else this.currentValue -= this.animationStep;

            // nézzük meg a várakozásokat, és buzgólkodjunk:
            switch (this.AnimationType)
            {
                case AnimationType.Endless_Restarting:
                    {
                        #region Végtelentől?
                        // ha végezne:
                        if (this.reachedLimit)
                        {
                            // visszaállunk a kiinduló pozícióra
                            this.currentValue = this.Direction == AnimationDirection.Up ? this.minValue : this.maxValue;
                            this.reachedLimit = false;              // nem e'vdes rá
                        }
                        // ha nem akkor meg nem és kész, viszont megnézzük, hogy elértük-e a cél értéket:
                        else
                        {
                            // atm ez up, de iny is megcsinálhatnánk.
                            if (this.Direction == AnimationDirection.Up)
                            {
                                if (this.currentValue >= this.maxValue)
                                {
                                    this.currentValue = this.maxValue;  // és műszem hogy visszaálllóttottuk, hogy hátolsóg
                                    this.reachedLimit = true;           // jelezzük, hogy erre gondoltam
                                }
                            }
                            else
                            {
                                if (this.currentValue <= this.minValue)
                                {
                                    this.currentValue = this.minValue;
                                    this.reachedLimit = true;
                                }
                            }
                        }
                        #endregion
                    }
                    break;

                // Here ChangeAnimationDirection also swaps the colours; they are swapped back so the
                // 0-to-1 factor keeps its ends, and reversal at 1 then sweeps back down.
                case AnimationType.Endless_BackAndForth:
                    {
                        // Ha felfelé megy, és el kéne érjen a végcélba:
                        if (this.Direction == AnimationDirection.Up)
                        {
                            if (this.currentValue >= this.maxValue)
                            {
                                this.currentValue = this.maxValue;  // ne érjen oda hogy...?

                                // ahh... csak oda kell hogy vissza menjen...
                                this.ChangeAnimationDirection();
                                this.RestoreColorEnds();
                            }
                        }
                        // ha megy le:
                        else
                        {
                            if (this.currentValue <= this.minValue)
                            {
                                this.currentValue = this.minValue;

                                // meôg vissza
                                this.ChangeAnimationDirection();
                                this.RestoreColorEnds();
                            }
                        }
                    }
                    break;

                // Unlike opacity, the stop happens in the same tick the limit is reached, after
                // the value is clamped.
                case AnimationType.End_FireEvent:
                case AnimationType.End_Noevent:
                    {
                        // ha felfele, és túllépne a célon
                        if (this.Direction == AnimationDirection.Up)
                        {
                            if (this.currentValue >= this.maxValue)
                            {
                                this.currentValue = this.maxValue;  // ideálisan...
                                this.reachedLimit = true;           // beállítjuk, hogy event lesz jelezve máshova
                            }
                        }
                        // ha lefele:
                        else
                        {
                            if (this.currentValue <= this.minValue)
                            {
                                this.currentValue = this.minValue;
                                this.reachedLimit = true;
                            }
                        }

                        // ha elértük a célt:
                        if (this.reachedLimit)
                        {
                            this.reachedLimit = false;      // ha nem csináltuk volna előre az animációt...

                            // lefuttatjuk az eseményt, hogy...
                            if (this.AnimationType == AnimationType.End_FireEvent) this.FireEndEvent();

                            // megállítjuk a szolgát, hgoy ne számoljon egyremeg    
                            service.StopAnimation(this);
                        }
                    }
                    break;
            }
            #endregion
        }

        private void RestoreColorEnds()
        {
            Color swap = this.initValue;
            this.initValue = this.targetValue;
            this.targetValue = swap;
        }
    }
}
