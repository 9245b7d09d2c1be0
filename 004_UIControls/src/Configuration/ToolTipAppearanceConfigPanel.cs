/*
 * A settings panel for tooltip colours, with one colour picker for each colour the shared
 * ToolTipAppearance exposes. ResetCore loads the current appearance into the pickers, and
 * ApplyCore writes the pickers back and raises a theme-changed notification. The isFillData flag
 * is shared between ResetCore and the common ColorChanged handler. It keeps the panel's own
 * loading from being counted as a user edit, so IsChanged turns true only after a real user
 * change. Translate replaces the designer's default label texts with localized strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UIControls.Tooltip;
using UIControls.Controls;

namespace UIControls.Configuration
{
  public class ToolTipAppearanceConfigPanel : ConfigPanelBase
  {
    #region Dispose

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region designer

    private void InitializeComponent()
    {
      this.groupLineTooltipAppearance = new GroupLine();
      this.cpBGGradient1 = new BelbeFen.ColorPicker();
      this.labelBGGradient = new System.Windows.Forms.Label();
      this.cpBGGradient2 = new BelbeFen.ColorPicker();
      this.cpBorder = new BelbeFen.ColorPicker();
      this.labelBorder = new System.Windows.Forms.Label();
      this.groupLineTextAppearance = new GroupLine();
      this.cpNormalText = new BelbeFen.ColorPicker();
      this.labelNormalText = new System.Windows.Forms.Label();
      this.cpSeparator = new BelbeFen.ColorPicker();
      this.labelSeparatorText = new System.Windows.Forms.Label();
      this.cpLinkText = new BelbeFen.ColorPicker();
      this.labelLinkText = new System.Windows.Forms.Label();
      this.cpLinkMOText = new BelbeFen.ColorPicker();
      this.labelBackground2 = new System.Windows.Forms.Label();
      this.labelBackground = new System.Windows.Forms.Label();
      this.panelColumnBackColor2 = new System.Windows.Forms.Panel();
      this.labelMouseOver = new System.Windows.Forms.Label();
      this.labelText = new System.Windows.Forms.Label();
      this.panelColumnMouseOver = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // groupLineTooltipAppearance
      this.groupLineTooltipAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLineTooltipAppearance.Location = new System.Drawing.Point(3, 13);
      this.groupLineTooltipAppearance.Name = "groupLineTooltipAppearance";
      this.groupLineTooltipAppearance.Size = new System.Drawing.Size(481, 14);
      this.groupLineTooltipAppearance.TabIndex = 75;
      this.groupLineTooltipAppearance.Text = "Tooltip Appearance";
      // cpBGGradient1
      this.cpBGGradient1.AllowDrop = true;
      this.cpBGGradient1.Color = System.Drawing.SystemColors.ControlText;
      this.cpBGGradient1.Location = new System.Drawing.Point(166, 48);
      this.cpBGGradient1.Name = "cpBGGradient1";
      this.cpBGGradient1.Size = new System.Drawing.Size(34, 23);
      this.cpBGGradient1.TabIndex = 78;
      this.cpBGGradient1.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
      // labelBGGradient
      this.labelBGGradient.Location = new System.Drawing.Point(3, 48);
      this.labelBGGradient.Name = "labelBGGradient";
      this.labelBGGradient.Size = new System.Drawing.Size(157, 23);
      this.labelBGGradient.TabIndex = 76;
      this.labelBGGradient.Text = "Background gradient:";
      this.labelBGGradient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // cpBGGradient2
      this.cpBGGradient2.AllowDrop = true;
      this.cpBGGradient2.Color = System.Drawing.SystemColors.ControlText;
      this.cpBGGradient2.Location = new System.Drawing.Point(206, 48);
      this.cpBGGradient2.Name = "cpBGGradient2";
      this.cpBGGradient2.Size = new System.Drawing.Size(34, 23);
      this.cpBGGradient2.TabIndex = 77;
      this.cpBGGradient2.Text = "cpHeaderBackColor";
      this.cpBGGradient2.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
      // cpBorder
      this.cpBorder.AllowDrop = true;
      this.cpBorder.Color = System.Drawing.SystemColors.ControlText;
      this.cpBorder.Location = new System.Drawing.Point(166, 77);
      this.cpBorder.Name = "cpBorder";
      this.cpBorder.Size = new System.Drawing.Size(34, 23);
      this.cpBorder.TabIndex = 81;
      this.cpBorder.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
      // labelBorder
      this.labelBorder.Location = new System.Drawing.Point(3, 77);
      this.labelBorder.Name = "labelBorder";
      this.labelBorder.Size = new System.Drawing.Size(157, 23);
      this.labelBorder.TabIndex = 79;
      this.labelBorder.Text = "Border:";
      this.labelBorder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // groupLineTextAppearance
      this.groupLineTextAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLineTextAppearance.Location = new System.Drawing.Point(3, 165);
      this.groupLineTextAppearance.Name = "groupLineTextAppearance";
      this.groupLineTextAppearance.Size = new System.Drawing.Size(481, 14);
      this.groupLineTextAppearance.TabIndex = 82;
      this.groupLineTextAppearance.Text = "Text Appearance";
      // cpNormalText
      this.cpNormalText.AllowDrop = true;
      this.cpNormalText.Color = System.Drawing.SystemColors.ControlText;
      this.cpNormalText.Location = new System.Drawing.Point(166, 206);
      this.cpNormalText.Name = "cpNormalText";
      this.cpNormalText.Size = new System.Drawing.Size(34, 23);
      this.cpNormalText.TabIndex = 85;
      this.cpNormalText.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
      // labelNormalText
      this.labelNormalText.Location = new System.Drawing.Point(3, 206);
      this.labelNormalText.Name = "labelNormalText";
      this.labelNormalText.Size = new System.Drawing.Size(157, 23);
      this.labelNormalText.TabIndex = 83;
      this.labelNormalText.Text = "Normal text:";
      this.labelNormalText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // cpSeparator
      this.cpSeparator.AllowDrop = true;
      this.cpSeparator.Color = System.Drawing.SystemColors.ControlText;
      this.cpSeparator.Location = new System.Drawing.Point(166, 258);
      this.cpSeparator.Name = "cpSeparator";
      this.cpSeparator.Size = new System.Drawing.Size(34, 23);
      this.cpSeparator.TabIndex = 88;
      this.cpSeparator.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
      // labelSeparatorText
      this.labelSeparatorText.Location = new System.Drawing.Point(3, 258);
      this.labelSeparatorText.Name = "labelSeparatorText";
      this.labelSeparatorText.Size = new System.Drawing.Size(157, 23);
      this.labelSeparatorText.TabIndex = 86;
      this.labelSeparatorText.Text = "Separator:";
      this.labelSeparatorText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // cpLinkText
      this.cpLinkText.AllowDrop = true;
      this.cpLinkText.Color = System.Drawing.SystemColors.ControlText;
      this.cpLinkText.Location = new System.Drawing.Point(166, 232);
      this.cpLinkText.Name = "cpLinkText";
      this.cpLinkText.Size = new System.Drawing.Size(34, 23);
      this.cpLinkText.TabIndex = 91;
      this.cpLinkText.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
      // labelLinkText
      this.labelLinkText.Location = new System.Drawing.Point(3, 232);
      this.labelLinkText.Name = "labelLinkText";
      this.labelLinkText.Size = new System.Drawing.Size(157, 23);
      this.labelLinkText.TabIndex = 89;
      this.labelLinkText.Text = "Link:";
      this.labelLinkText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // cpLinkMOText
      this.cpLinkMOText.AllowDrop = true;
      this.cpLinkMOText.Color = System.Drawing.SystemColors.ControlText;
      this.cpLinkMOText.Location = new System.Drawing.Point(206, 232);
      this.cpLinkMOText.Name = "cpLinkMOText";
      this.cpLinkMOText.Size = new System.Drawing.Size(34, 23);
      this.cpLinkMOText.TabIndex = 90;
      this.cpLinkMOText.Text = "cpHeaderBackColor";
      this.cpLinkMOText.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
      // labelBackground2
      this.labelBackground2.Location = new System.Drawing.Point(204, 30);
      this.labelBackground2.Name = "labelBackground2";
      this.labelBackground2.Size = new System.Drawing.Size(101, 17);
      this.labelBackground2.TabIndex = 93;
      this.labelBackground2.Text = "Background 2";
      this.labelBackground2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // labelBackground
      this.labelBackground.Location = new System.Drawing.Point(95, 30);
      this.labelBackground.Name = "labelBackground";
      this.labelBackground.Size = new System.Drawing.Size(101, 17);
      this.labelBackground.TabIndex = 92;
      this.labelBackground.Text = "Background 1";
      this.labelBackground.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // panelColumnBackColor2
      this.panelColumnBackColor2.Location = new System.Drawing.Point(204, 45);
      this.panelColumnBackColor2.Name = "panelColumnBackColor2";
      this.panelColumnBackColor2.Size = new System.Drawing.Size(38, 58);
      this.panelColumnBackColor2.TabIndex = 94;
      // labelMouseOver
      this.labelMouseOver.Location = new System.Drawing.Point(204, 187);
      this.labelMouseOver.Name = "labelMouseOver";
      this.labelMouseOver.Size = new System.Drawing.Size(101, 17);
      this.labelMouseOver.TabIndex = 96;
      this.labelMouseOver.Text = "Mouse Over";
      this.labelMouseOver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // labelText
      this.labelText.Location = new System.Drawing.Point(95, 187);
      this.labelText.Name = "labelText";
      this.labelText.Size = new System.Drawing.Size(101, 17);
      this.labelText.TabIndex = 95;
      this.labelText.Text = "Text";
      this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // panelColumnMouseOver
      this.panelColumnMouseOver.Location = new System.Drawing.Point(204, 202);
      this.panelColumnMouseOver.Name = "panelColumnMouseOver";
      this.panelColumnMouseOver.Size = new System.Drawing.Size(38, 82);
      this.panelColumnMouseOver.TabIndex = 97;
      // ToolTipAppearanceConfigPanel
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelBackground2);
      this.Controls.Add(this.labelBackground);
      this.Controls.Add(this.cpLinkText);
      this.Controls.Add(this.labelLinkText);
      this.Controls.Add(this.cpLinkMOText);
      this.Controls.Add(this.cpSeparator);
      this.Controls.Add(this.labelSeparatorText);
      this.Controls.Add(this.cpNormalText);
      this.Controls.Add(this.labelNormalText);
      this.Controls.Add(this.groupLineTextAppearance);
      this.Controls.Add(this.cpBorder);
      this.Controls.Add(this.labelBorder);
      this.Controls.Add(this.cpBGGradient1);
      this.Controls.Add(this.labelBGGradient);
      this.Controls.Add(this.cpBGGradient2);
      this.Controls.Add(this.groupLineTooltipAppearance);
      this.Controls.Add(this.panelColumnBackColor2);
      this.Controls.Add(this.labelMouseOver);
      this.Controls.Add(this.labelText);
      this.Controls.Add(this.panelColumnMouseOver);
      this.Name = "ToolTipAppearanceConfigPanel";
      this.Size = new System.Drawing.Size(487, 345);
      this.ResumeLayout(false);

    }
    private System.ComponentModel.IContainer components = null;
    private GroupLine groupLineTooltipAppearance;
    private BelbeFen.ColorPicker cpBGGradient1;
    private System.Windows.Forms.Label labelBGGradient;
    private BelbeFen.ColorPicker cpBGGradient2;
    private BelbeFen.ColorPicker cpBorder;
    private System.Windows.Forms.Label labelBorder;
    private GroupLine groupLineTextAppearance;
    private BelbeFen.ColorPicker cpNormalText;
    private System.Windows.Forms.Label labelNormalText;
    private BelbeFen.ColorPicker cpSeparator;
    private System.Windows.Forms.Label labelSeparatorText;
    private BelbeFen.ColorPicker cpLinkText;
    private System.Windows.Forms.Label labelLinkText;
    private BelbeFen.ColorPicker cpLinkMOText;
    private System.Windows.Forms.Label labelBackground2;
    private System.Windows.Forms.Label labelBackground;
    private System.Windows.Forms.Panel panelColumnBackColor2;
    private System.Windows.Forms.Label labelMouseOver;
    private System.Windows.Forms.Label labelText;
    private System.Windows.Forms.Panel panelColumnMouseOver;
    #endregion


    public ToolTipAppearanceConfigPanel()
      : base()
    {
      InitializeComponent();
      // Black at alpha 20 gives a faint tint to the second-column panels and their header labels,
      // which sets the Background 2 and Mouse Over pickers apart from the first column.
      panelColumnBackColor2.BackColor =
      labelBackground2.BackColor =
      labelMouseOver.BackColor =
      panelColumnMouseOver.BackColor = Color.FromArgb(20, Color.Black);
    }
    /// <summary>
    /// Chaining to the default constructor builds the controls before ID is assigned.
    /// </summary>
    public ToolTipAppearanceConfigPanel(string id)
      :this()
    {
      this.ID = id;
    }

    /// <summary>
    /// Fetches the shared appearance object and copies all seven picker colours into it, then sends
    /// the theme-changed notification so the new colours can take effect. It always reports
    /// success.
    /// </summary>
    protected override bool ApplyCore()
    {
      ToolTipAppearance appearance = ToolTipAppearance.Get();
      appearance.BackColor1 = cpBGGradient1.Color;
      appearance.BackColor2 = cpBGGradient2.Color;
      appearance.BorderColor = cpBorder.Color;
      appearance.NormalTextColor = cpNormalText.Color;
      appearance.LinkTextColor = cpLinkText.Color;
      appearance.LinkMOTextColor = cpLinkMOText.Color;
      appearance.SeparatorColor = cpSeparator.Color;
      DoThemeChangedNotification(true, null);
      return true;
    }
    protected override void ResetCore()
    {
      ToolTipAppearance appearance = ToolTipAppearance.Get();
      // Must be raised before any picker is assigned: each assignment can fire ColorChanged, and
      // without the flag a plain reset would mark the page as changed.
      isFillData = true;
      cpBGGradient1.Color = appearance.BackColor1;
      cpBGGradient2.Color = appearance.BackColor2;
      cpBorder.Color = appearance.BorderColor;
      cpNormalText.Color = appearance.NormalTextColor;
      cpLinkText.Color = appearance.LinkTextColor;
      cpLinkMOText.Color = appearance.LinkMOTextColor;
      cpSeparator.Color = appearance.SeparatorColor;
      isFillData = false;
    }
    public override void Translate()
    {
      // The base implementation runs first, and then these assignments overwrite the designer's
      // texts for this panel's own labels.
      base.Translate();
      groupLineTooltipAppearance.Text = Resources.Strings.ToolTipAppearanceConfigPanel.ToolTipAppearanceGroup;
      groupLineTextAppearance.Text = Resources.Strings.ToolTipAppearanceConfigPanel.TextAppearanceGroup;
      labelBackground.Text = Resources.Strings.ToolTipAppearanceConfigPanel.Background1;
      labelBackground2.Text = Resources.Strings.ToolTipAppearanceConfigPanel.Background2;
      labelText.Text = Resources.Strings.ToolTipAppearanceConfigPanel.Text;
      labelMouseOver.Text = Resources.Strings.ToolTipAppearanceConfigPanel.MouseOver;
      labelBGGradient.Text = Resources.Strings.ToolTipAppearanceConfigPanel.BackColorGradient;
      labelBorder.Text = Resources.Strings.ToolTipAppearanceConfigPanel.Border;
      labelNormalText.Text = Resources.Strings.ToolTipAppearanceConfigPanel.NormalText;
      labelLinkText.Text = Resources.Strings.ToolTipAppearanceConfigPanel.LinkText;
      labelSeparatorText.Text = Resources.Strings.ToolTipAppearanceConfigPanel.SeparatorText;
    }

    #region EventHandling

    /// <summary>
    /// One handler is shared by all seven pickers. A change flips IsChanged only when the panel is
    /// not loading values itself.
    /// </summary>
    private void colorPicker_ColorChanged(object sender, BelbeFen.ColorEventArgs e)
    {
      if (!isFillData)
        IsChanged = true;
    }
    /// <summary>
    /// True only during ResetCore's copy from the appearance into the pickers.
    /// </summary>
    private bool isFillData = false;
    #endregion

  }
} // EOF namespace
