using System.Windows.Forms;

namespace UIControls.Animation
{
    /// <summary>
    /// Ebben az <see cref="AnimationBase"/> izésztben a megadott kontrol
    /// láthatóságát próbáljuk animálni.
    /// </summary>
    public class OpacityAnimation : ControlAnimation<double>
    {
        /// <summary>
        /// Ez a változó figyeli, hogy elértük-e a végcélt
        /// avagy nem.
        /// </summary>
        private bool reachedLimit = false;

        /// <summary>
        /// Egy ticknémú változás, amelyet a tick során alkalmazunk a műveletre.
        /// </summary>
        private double animationStep = 0.02;

        /// <summary>
        /// Az animációs lépcső léptéke.
        /// </summary>
        public double AnimationStep
        {
            get { return animationStep; }
            // No bounds check; a zero or negative step could stop the animation from ever reaching
            // its target.
            set { animationStep = value; }
        }

        /// <summary>
        /// Ez a konstruktor csak simán beállítja a kivánt értékeket
        /// </summary>
        /// <param name="control">A kontrol</param>
        /// <param name="targetOpacity">Célérték</param>
        public OpacityAnimation(Form control, double targetOpacity) 
            : base(control, control.Opacity, targetOpacity)
        {
        }

        /// <summary>
        /// Ez a tick lefutása, amikor a pörgetést végezzük.
        /// </summary>
        protected override void TickCore()
        {
            Form form = this.Control as Form;
            // The constructor takes a Form, so this only fails if Control was replaced.
            if (form == null) return;

            this.SetNextValue();
            form.Opacity = this.nextValue;
        }

        /// <summary>
        /// Ep a láthatóságot számoljuk ki.
        /// </summary>
        private void SetNextValue()
        {
            #region Előkészítés

            // pörgetünk lehetőleg:
            if (this.Direction == AnimationDirection.Up)
                this.nextValue += this.animationStep;
            else this.nextValue -= this.animationStep;

            // nézzük meg a várakozásokat, és buzgólkodjunk:
            switch (this.AnimationType)
            {
                // Mehúgy végtelen, akkor ha ellenkező irányba rohangall kétszer, akk simán visszaállítjuk alapra.
                // ( ne tárgyaljuk mi van ha negatív áttetszővel írják be elore ) :
                case AnimationType.Endless_Restarting:
                    {
                        #region Végtelentől?
                        // ha végezne:
                        if (this.reachedLimit)
                        {
                            // Restarting jumps back to the start one tick after the target was
                            // shown, so the target is held for one tick.
                            this.nextValue = this.initValue;        // korlátot átraktuk, de azt tárgyaljuk...
                            this.reachedLimit = false;              // nem e'vdes rá
                        }
                        // ha nem akkor meg nem és kész, viszont megnézzük, hogy elértük-e a cél értéket:
                        else
                        {
                            // atm ez up, de iny is megcsinálhatnánk.
                            if (this.Direction == AnimationDirection.Up)
                            {
                                if (this.nextValue >= this.targetValue)
                                {
                                    this.nextValue = this.targetValue;  // és műszem hogy visszaálllóttottuk, hogy hátolsóg
                                    this.reachedLimit = true;           // jelezzük, hogy erre gondoltam
                                }
                            }
                            else
                            {
                                if (this.nextValue <= this.targetValue)
                                {
                                    this.nextValue = this.targetValue;
                                    this.reachedLimit = true;
                                }
                            }
                        }
                        #endregion
                    }
                    break;

                // Animáció, ami fölment annyiszor egymás után, amíg "vissza nem fordítják"/
                case AnimationType.Endless_BackAndForth:
                    {
                        // Ha felfelé megy, és el kéne érjen a végcélba:
                        if (this.Direction == AnimationDirection.Up)
                        {
                            if (this.nextValue >= this.targetValue)
                            {
                                // Clamping before reversing keeps the value from overshooting;
                                // after the swap targetValue is the old start.
                                this.nextValue = this.targetValue;  // ne érjen oda hogy...?

                                // ahh... csak oda kell hogy vissza menjen...
                                this.ChangeAnimationDirection();
                            }
                        }
                        // ha megy le:
                        else
                        {
                            if (this.nextValue <= this.targetValue)
                            {
                                this.nextValue = this.targetValue;

                                // meôg vissza
                                this.ChangeAnimationDirection();
                            }
                        }
                    }
                    break;

                // x idős valamikori anmáaciójj
                case AnimationType.End_FireEvent:
                case AnimationType.End_Noevent:
                    {
                        #region Ha oda lenne
                        // még nem jött be a feltétel, tehát csak simán megnéz mint b matyi...
                        if (this.reachedLimit)
                        {
                            // The stop happens one tick after the target is reached, so the final
                            // value is shown before the event fires.
                            this.reachedLimit = false;      // ha nem csináltuk volna előre az animációt...

                            // lefuttatjuk az eseményt, hogy...
                            if (this.AnimationType == AnimationType.End_FireEvent) this.FireEndEvent();

                            // megállítjuk a szolgát, hgoy ne számoljon egyremeg    
                            service.StopAnimation(this);
                        }
                        // ha nincs végbe érve:
                        else
                        {
                            // ha felfele, és túllépne a célon
                            if (this.Direction == AnimationDirection.Up)
                            {
                                if (this.nextValue >= this.targetValue)
                                {
                                    this.nextValue = this.targetValue;  // ideálisan...
                                    this.reachedLimit = true;           // beállítjuk, hogy event lesz jelezve máshova
                                }
                            }
                            // ha lefele:
                            else
                            {
                                if (this.nextValue <= this.targetValue)
                                {
                                    this.nextValue = this.targetValue;
                                    this.reachedLimit = true;
                                }
                            }
                        }
                        #endregion
                    }
                    break;
            }
            #endregion
        }
    }
}
