/*
 * A DevExpress user control that prompts for one masked text value and converts it to TOut on
 * demand. OK sets the accepted flag and Cancel leaves it unset, and both raise the accept event so
 * a host can close. TryGetValue applies the converter only after OK and only for non-blank text.
 * An optional text predicate rejects input by cancelling the editor's Validating event.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace gardeZo.Interactive;

public class xctrlReusablePopup<TOut> : DevExpress.XtraEditors.XtraUserControl,
    IUserControlUserAcceptable<xctrlReusablePopup<TOut>>
{
    private UserAccept<xctrlReusablePopup<TOut>> hh;
    private readonly Func<string, TOut> _converter;
    private readonly Func<string, bool>? _validateText;
    /// <summary>
    /// Set to true only by AcceptClick and never reset, so after OK every later TryGetValue call
    /// can succeed.
    /// </summary>
    protected bool _valid;

    public xctrlReusablePopup(
        string labelCaption, Func<string, TOut> converter,
        MaskType maskType = MaskType.None, string mask = "", string? initialValue = null,
        Func<string, bool>? validateText = null)
    {
        InitializeComponent();
        _valid = false;
        labelPrompt.Text = labelCaption ??
                           throw new ArgumentNullException(nameof(labelCaption));
        _converter = converter ?? throw new ArgumentNullException(nameof(converter));
        _validateText = validateText;
        textEditValue.Properties.Mask.MaskType = maskType;
        textEditValue.Properties.Mask.EditMask = mask;
        // The mask culture is pinned to en-US, so the mask's separators do not follow the current
        // culture.
        textEditValue.Properties.Mask.Culture = CultureInfo.GetCultureInfo("en-US");
        textEditValue.Text = initialValue ?? string.Empty;
    }

    public event UserAccept<xctrlReusablePopup<TOut>> OnUserAccept
    {
        add => hh += value;
        remove => hh -= value;
    }

    public IButtonControl ButtonAccept => simpleButtonAccept;

    public virtual bool TryGetValue(out TOut value)
    {
        value = default!;
        // Blank or whitespace text counts as no value even after OK, so the converter never
        // receives it.
        if (!_valid || string.IsNullOrWhiteSpace(textEditValue.Text))
            return false;
        // Any exception thrown by the converter propagates to the caller of TryGetValue.
        value = _converter(textEditValue.Text);
        return true;
    }

    private void CancelClick(object sender, EventArgs e)
    {
        // Cancel raises the same event but leaves _valid false, so TryGetValue reports no value.
        hh?.Invoke(this);
    }

    private void AcceptClick(object sender, EventArgs e)
    {
        _valid = true;
        hh?.Invoke(this);
    }

    private void textEditValue_Properties_Validating(object sender, CancelEventArgs e)
    {
        // Without a predicate, every text passes validation.
        if (_validateText == null) return;
        // A false result from the predicate cancels Validating and rejects the current text.
        e.Cancel = !_validateText(textEditValue.Text);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null) components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        layoutControl = new DevExpress.XtraLayout.LayoutControl();
        simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        textEditValue = new DevExpress.XtraEditors.TextEdit();
        labelPrompt = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItemPrompt = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItemValue = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItemAccept = new DevExpress.XtraLayout.LayoutControlItem();
        ((ISupportInitialize)layoutControl).BeginInit();
        layoutControl.SuspendLayout();
        ((ISupportInitialize)textEditValue.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlItemPrompt).BeginInit();
        ((ISupportInitialize)layoutControlItemValue).BeginInit();
        ((ISupportInitialize)layoutControlItemCancel).BeginInit();
        ((ISupportInitialize)layoutControlItemAccept).BeginInit();
        SuspendLayout();
        //
        // layoutControl
        //
        layoutControl.AutoSize = true;
        layoutControl.Controls.Add(simpleButtonAccept);
        layoutControl.Controls.Add(simpleButtonCancel);
        layoutControl.Controls.Add(textEditValue);
        layoutControl.Controls.Add(labelPrompt);
        layoutControl.Dock = System.Windows.Forms.DockStyle.Top;
        layoutControl.Location = new System.Drawing.Point(0, 0);
        layoutControl.Name = "layoutControl";
        layoutControl.Root = layoutControlGroup1;
        layoutControl.Size = new System.Drawing.Size(235, 75);
        layoutControl.TabIndex = 0;
        layoutControl.Text = "layoutControl1";
        //
        // simpleButtonAccept
        //
        simpleButtonAccept.Location = new System.Drawing.Point(12, 41);
        simpleButtonAccept.Name = "simpleButtonAccept";
        simpleButtonAccept.Size = new System.Drawing.Size(104, 22);
        simpleButtonAccept.StyleController = layoutControl;
        simpleButtonAccept.TabIndex = 7;
        simpleButtonAccept.Text = "OK";
        simpleButtonAccept.Click += AcceptClick;
        //
        // simpleButtonCancel
        //
        simpleButtonCancel.Location = new System.Drawing.Point(120, 41);
        simpleButtonCancel.Name = "simpleButtonCancel";
        simpleButtonCancel.Size = new System.Drawing.Size(103, 22);
        simpleButtonCancel.StyleController = layoutControl;
        simpleButtonCancel.TabIndex = 6;
        simpleButtonCancel.Text = "Cancel";
        simpleButtonCancel.Click += CancelClick;
        //
        // textEditValue
        //
        textEditValue.Location = new System.Drawing.Point(12, 17);
        textEditValue.Name = "textEditValue";
        textEditValue.Properties.UseMaskAsDisplayFormat = true;
        textEditValue.Properties.Validating += textEditValue_Properties_Validating;
        textEditValue.Size = new System.Drawing.Size(211, 20);
        textEditValue.StyleController = layoutControl;
        textEditValue.TabIndex = 5;
        //
        // labelPrompt
        //
        labelPrompt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        labelPrompt.Location = new System.Drawing.Point(12, 12);
        labelPrompt.Name = "labelPrompt";
        labelPrompt.Size = new System.Drawing.Size(211, 1);
        labelPrompt.StyleController = layoutControl;
        labelPrompt.TabIndex = 4;
        //
        // layoutControlGroup1
        //
        layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.False;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
        {
            layoutControlItemPrompt, layoutControlItemValue, layoutControlItemCancel, layoutControlItemAccept
        });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Size = new System.Drawing.Size(235, 75);
        layoutControlGroup1.TextVisible = false;
        //
        // layoutControlItemPrompt
        //
        layoutControlItemPrompt.Control = labelPrompt;
        layoutControlItemPrompt.Location = new System.Drawing.Point(0, 0);
        layoutControlItemPrompt.Name = "layoutControlItemPrompt";
        layoutControlItemPrompt.Size = new System.Drawing.Size(215, 5);
        layoutControlItemPrompt.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItemPrompt.TextVisible = false;
        //
        // layoutControlItemValue
        //
        layoutControlItemValue.Control = textEditValue;
        layoutControlItemValue.Location = new System.Drawing.Point(0, 5);
        layoutControlItemValue.Name = "layoutControlItemValue";
        layoutControlItemValue.Size = new System.Drawing.Size(215, 24);
        layoutControlItemValue.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItemValue.TextVisible = false;
        layoutControlItemValue.TrimClientAreaToControl = false;
        //
        // layoutControlItemCancel
        //
        layoutControlItemCancel.Control = simpleButtonCancel;
        layoutControlItemCancel.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
        layoutControlItemCancel.Location = new System.Drawing.Point(108, 29);
        layoutControlItemCancel.Name = "layoutControlItemCancel";
        layoutControlItemCancel.Size = new System.Drawing.Size(107, 26);
        layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItemCancel.TextVisible = false;
        layoutControlItemCancel.TrimClientAreaToControl = false;
        //
        // layoutControlItemAccept
        //
        layoutControlItemAccept.Control = simpleButtonAccept;
        layoutControlItemAccept.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
        layoutControlItemAccept.Location = new System.Drawing.Point(0, 29);
        layoutControlItemAccept.Name = "layoutControlItemAccept";
        layoutControlItemAccept.Size = new System.Drawing.Size(108, 26);
        layoutControlItemAccept.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItemAccept.TextVisible = false;
        layoutControlItemAccept.TrimClientAreaToControl = false;
        //
        // xctrlReusablePopup
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(layoutControl);
        Name = "xctrlReusablePopup";
        Size = new System.Drawing.Size(235, 75);
        ((ISupportInitialize)layoutControl).EndInit();
        layoutControl.ResumeLayout(false);
        ((ISupportInitialize)textEditValue.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlItemPrompt).EndInit();
        ((ISupportInitialize)layoutControlItemValue).EndInit();
        ((ISupportInitialize)layoutControlItemCancel).EndInit();
        ((ISupportInitialize)layoutControlItemAccept).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private IContainer components;

    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.LabelControl labelPrompt;
    /// <summary>
    /// Protected so that a derived class can read the entered text directly.
    /// </summary>
    protected DevExpress.XtraEditors.TextEdit textEditValue;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPrompt;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemValue;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAccept;
}
