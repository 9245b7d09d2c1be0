using System;
using System.Windows.Forms;
using Engine;
using Resources;

namespace UIControls.ToolStrips.MainButtonBar
{
    /// <summary>
    /// メイン画面の右上にボタンを表示するためのツールストリップ。
    /// </summary>
    public class MainToolStrip : ToolStrip, ITranslatable
    {
        /// <summary>
        /// サービスを参照する。<br />
        /// <br />
        /// An: Reference service.
        /// </summary>
        private IMainButtonService service = null;

        /// <summary>
        /// コンストラクタ<br />
        /// <br />
        /// An: Constructor.
        /// </summary>
        public MainToolStrip()
        {
            // サービスを参照して保存する。
            // An: Store reference to service.
            this.service = Engine.Services.Get<IMainButtonService>();
        }

        /// <summary>
        /// 通知を受け取る。<br />
        /// <br />
        /// An: Receives the notification.
        /// </summary>
        public void NotifyInstalled()
        {
            // 表示する内容を切り替える。
            // An: Switches the display.
            this.ShowItems();
        }

        /// <summary>
        /// アイテムを表示する。<br />
        /// <br />
        /// An: Displays an item.
        /// </summary>
        private void ShowItems()
        {
            // 可視でないなら
            // An: If is not visible
            if (this.Visible == false) return;

            // 一時的にレイアウトを停止する。
            // An: Stops the layout.
            this.SuspendLayout();
            // AutoSize is turned off while items are rebuilt so the strip does not resize after
            // each added button; it is turned back on before layout resumes.
            this.AutoSize = false;

            // アイテムを消す。
            // An: Erases an item.
            this.Items.Clear();

            // 全部のボタン情報を取得する。
            // An: Gets all the button information.
            ButtonInfo[] infos = this.service.GetAllButtons();

            // ボタン情報の数だけ
            // An: As many as the number of button information
            for (int i = 0; i < infos.Length; i++)
            {
                // アイテムを作って追加する。
                // An: Creates an item and adds it.
                Items.Add(this.CreateItem(infos[i]));
            }

            // Re-enabling AutoSize only after every item is in place lets the strip compute its
            // size once from the full set of buttons.
            this.AutoSize = true;
            this.Size = this.PreferredSize; // Mono does not size an auto-sized strip again by itself

            // 下準備したレイアウトを反映する。
            // An: Reflects the prepared layout.
            this.ResumeLayout(true);
        }


        /// <summary>
        /// ITranslatableを継承する型の要素の場合、それらを翻訳する。<br />
        /// TranslateResourceArgsの必要がなければ零引数でOK。<br />
        /// <br />
        /// An: Translates for the type element that is inheriting ITranslatable. Is OK with the zero arguments if the TranslateResourceArgs is not necessary.
        /// </summary>
        public void Translate()
        {
            // Only items that implement ITranslatable are translated; separators and other plain
            // items are passed over without error.
            for (int i = 0; i < this.Items.Count; i++)
            {
                // ITranslatableの要素が見つかったら、個々を翻訳する。
                // An: If the element of ITranslatable was found, it translates a whole.
                ITranslatable itm = this.Items[i] as ITranslatable;
                if (itm != null) itm.Translate();
            }
        }


        /// <summary>
        /// アイテム情報からアイテムを作成する。<br />
        /// <br />
        /// An: Creates the item from the item information.
        /// </summary>
        /// <param name="info">アイテムに関連付けられている情報。 / Information that is associated with the item.</param>
        /// <returns>作成されたアイテム。 / The created item.</returns>
        private ToolStripItem CreateItem(ButtonInfo info)
        {
            // アイテムがnullのところを大量に作る手間を省くためこの値を使用する場所での
            // runtime errorは防げないかわりに、nullであることが保障される。
            // An: Cannot prevent inside the place to use this value runtime error because saves effort to make mass where the item is null.
            ToolStripItem result = null;

            // 2007/02/12 追加
            // 基本アイテム（ひとつのオブジェクトで複数タイプ）
            if (info is ButtonInfoSeparator)
            {
                // セパレータ
                // An: Separator
                result = new ToolStripSeparator();
            }

            // 2007/02/12 追加
            // 基本アイテム（ひとつのオブジェクトで複数タイプ）
            if (info is ButtonInfoButton)
            {
                // ボタン
                ButtonInfoButton info_Btn = info as ButtonInfoButton;
                // The button stores resource IDs rather than resolved text, so Translate can later
                // refresh its wording for the current language.
                ZenToolStripButton btn = new ZenToolStripButton();
                btn.TextID = info_Btn.Text;
                btn.Image = info_Btn.Image;
                btn.ToolTipTextID = info_Btn.ToolTipText;
                btn.Click += new EventHandler(ButtonClick);

                // Giving the info a back-reference lets later changes to its Text, Image, Checked,
                // Enabled or Visible reach this live button.
                info_Btn.Button = btn;
                result = btn;
            }

            // 共通設定
            // An: Common settings
            if (result != null)
            {
                // Every created item is set to autosize, never overflow, and carry its ButtonInfo
                // in Tag, which ButtonClick reads back.
                result.AutoSize = true;

                // オーバーフロー時には表示しない。
                // An: Does not display at an overflow.
                result.Overflow = ToolStripItemOverflow.Never;

                // 情報を参照できるように保存する。
                // An: Stores the information so that it can be referred to to.
                result.Tag = info;
            }

            // For a ButtonInfo that is neither a separator nor a button, this returns null, and
            // ShowItems adds that null to Items unchanged.
            return result;
        }

        /// <summary>
        /// ツールストリップ内のアイテムがクリックされた。<br />
        /// <br />
        /// An: Item in the tool strip is clicked.
        /// </summary>
        /// <param name="sender">ツールストリップアイテム。 / Tool strip item.</param>
        /// <param name="args">なし。 / None.</param>
        private void ButtonClick(object sender, EventArgs args)
        {
            // ツールストリップのアイテムでなかったら抜ける。
            // An: Leaves it if it is not an item in the tool strip.
            ToolStripItem info_sender = sender as ToolStripItem;
            // The ButtonInfo saved in Tag by CreateItem is what links a click back to its action
            // ID.
            if (info_sender == null) return;

            // 該当する領域情報を検索する。
            // An: Searches the area information to which it applies.
            ButtonInfo info = info_sender.Tag as ButtonInfo;

            // 情報はあるかな？
            // An: Is there the information?
            if (info != null)
            {
                // アクション発生要請対象情報で アクションサービスを呼ぶ
                // An: Calls Action service by action occurrence demand object information
                Engine.IActionSource source = this.TopLevelControl as Engine.IActionSource;
                // The source is null when the top-level control is not an IActionSource, and the
                // action service is still called with that null.
                Engine.IActionService actionService = Engine.Services.Get<Engine.IActionService>();
                actionService.CallGeneralAction(source, new GeneralActionContext(info.ID));
            }
        }
    }
}
