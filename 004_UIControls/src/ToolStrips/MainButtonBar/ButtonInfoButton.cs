using System.Drawing;
using Engine;
using Resources;
using UIControls;

namespace UIControls.ToolStrips.MainButtonBar
{
    /// <summary>
    /// ボタンをコントロールが直接処理する場合の繋ぎ情報。<br />
    /// <br />
    /// An: Linking information when the control directly processes the button.
    /// </summary>
    public class ButtonInfoButton : ButtonInfo
    {
        /// <summary>
        /// 表示文言 / Display wording
        /// </summary>
        private StringResourceID text = StringResourceID.Empty;

        /// <summary>
        /// ツールチップの表示文言 / Tooltip display wording
        /// </summary>
        private StringResourceID toolTipText = StringResourceID.Empty;

        /// <summary>
        /// 画像 / Image
        /// </summary>
        private Image image = null;

        /// <summary>
        /// ボタン / Button
        /// </summary>
        private ZenToolStripButton button = null;

        /// <summary>
        /// コンストラクタ<br />
        /// <br />
        /// An: Constructor.
        /// </summary>
        public ButtonInfoButton(string id)
            : base(id)
        {
            // NOP
        }

        /// <summary>
        /// 文言。<br />
        /// <br />
        /// An: Wording.
        /// </summary>
        public StringResourceID Text
        {
            // Each setter stores the value first and then pushes it to the button if one is
            // attached, so values set before CreateItem are applied when the button is built.
            get { return this.text; }
            set
            {
                this.text = value;

                // ボタンに割り当てる
                // An: is assigned to the button
                if (this.button != null)
                    this.button.TextID = this.text;
            }
        }

        /// <summary>
        /// ツールチップ文言。<br />
        /// <br />
        /// An: Tooltip wording.
        /// </summary>
        public StringResourceID ToolTipText
        {
            get { return this.toolTipText; }
            set
            {
                this.toolTipText = value;

                // ボタンに割り当てる
                // An: is assigned to the button
                if (this.button != null)
                    this.button.ToolTipTextID = this.toolTipText;
            }
        }

        /// <summary>
        /// 画像。<br />
        /// <br />
        /// An: Image.
        /// </summary>
        public Image Image
        {
            get { return this.image; }
            set
            {
                this.image = value;

                // ボタンに割り当てる
                // An: Assign to the button
                if (this.button != null)
                    this.button.Image = this.image;
            }
        }
        /// <summary>
        /// ボタンコンポーネントの取得/設定<br />
        /// <br />
        /// An: Retrieves/sets the button component.
        /// </summary>
        public ZenToolStripButton Button
        {
            get { return this.button; }
            // Only code in this assembly can attach the button; CreateItem does so when it builds
            // the strip.
            internal set { this.button = value; }
        }

        /// <summary>
        /// 選択状態を取得/設定する<br />
        /// <br />
        /// An: Retrieves/sets the selection status.
        /// </summary>
        public bool Checked
        {
            // While no button is attached, Checked, Enabled and Visible all read as false, and
            // anything written to them is dropped rather than stored.
            get { return (this.button == null ? false : this.button.Checked); }
            set { if (this.button != null) this.button.Checked = value; }
        }

        /// <summary>
        /// 使用可能状態を取得/設定する<br />
        /// <br />
        /// An: Retrieves/sets the possible status.
        /// </summary>
        public bool Enabled
        {
            get { return (this.button == null ? false : this.button.Enabled); }
            set { if (this.button != null) this.button.Enabled = value; }
        }

        /// <summary>
        /// 表示状態を取得/設定する<br />
        /// <br />
        /// An: Retrieves/sets the display status.
        /// </summary>
        public bool Visible
        {
            get { return (this.button == null ? false : this.button.Visible); }
            set { if (this.button != null) this.button.Visible = value; }
        }
    }
}
