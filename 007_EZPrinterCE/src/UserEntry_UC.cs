/*
 * A numeric entry control whose integer m_value always stays within m_minimum..m_maximum, which
 * default to 0..100. ShowValue turns m_value into text, and ReadTypedValue turns the typed text
 * back into an integer. The arrows step from the typed number when it parses, and from the stored
 * value when it does not. Enter stores the clamped typed value and passes it to the callback
 * registered through SetUserEnteredValueCallback. Each setter that changes the limits, the
 * starting value or the decimal mode clamps where needed and redraws the box.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EZPrinterCE {
  /// <summary>
  /// Numeric entry: a value box with its units, up and down arrows and an Enter icon. The value is
  /// an integer; with ImpliedDecimalPt it counts tenths and shows one decimal (25 shows as 2.5).
  /// Enter (or the Enter key) takes the typed or stepped value, keeps it within Minimum..Maximum
  /// and hands it to the callback.
  /// </summary>
  public class UserEntry_UC : UserControl {
    public delegate void UserValueCallback(int userValue);

    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.Value_textBox = new System.Windows.Forms.TextBox();
      this.Units_label = new System.Windows.Forms.Label();
      this.Increase_UpDownArrow_UC = new EZPrinterCE.UpDownArrow_UC();
      this.Decrease_UpDownArrow_UC = new EZPrinterCE.UpDownArrow_UC();
      this.Enter_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.SuspendLayout();
      // 
      // Value_textBox
      // 
      this.Value_textBox.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
      this.Value_textBox.Location = new System.Drawing.Point(2, 18);
      this.Value_textBox.MaxLength = 7;
      this.Value_textBox.Name = "Value_textBox";
      this.Value_textBox.Size = new System.Drawing.Size(76, 32);
      this.Value_textBox.TabIndex = 0;
      this.Value_textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.Value_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Value_textBox_KeyPress);
      // 
      // Units_label
      // 
      this.Units_label.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
      this.Units_label.Location = new System.Drawing.Point(80, 24);
      this.Units_label.Name = "Units_label";
      this.Units_label.Size = new System.Drawing.Size(30, 22);
      this.Units_label.Text = "";
      // 
      // Increase_UpDownArrow_UC
      // 
      this.Increase_UpDownArrow_UC.ArrowDirection = EZPrinterCE.UpDownArrow_UC.ArrowDirection_t.ArrowUp;
      this.Increase_UpDownArrow_UC.Location = new System.Drawing.Point(112, 6);
      this.Increase_UpDownArrow_UC.Name = "Increase_UpDownArrow_UC";
      this.Increase_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
      this.Increase_UpDownArrow_UC.TabIndex = 1;
      this.Increase_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
      this.Increase_UpDownArrow_UC.Click += new System.EventHandler(this.Increase_UpDownArrow_UC_Click);
      // 
      // Decrease_UpDownArrow_UC
      // 
      this.Decrease_UpDownArrow_UC.ArrowDirection = EZPrinterCE.UpDownArrow_UC.ArrowDirection_t.ArrowDown;
      this.Decrease_UpDownArrow_UC.Location = new System.Drawing.Point(112, 40);
      this.Decrease_UpDownArrow_UC.Name = "Decrease_UpDownArrow_UC";
      this.Decrease_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
      this.Decrease_UpDownArrow_UC.TabIndex = 2;
      this.Decrease_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
      this.Decrease_UpDownArrow_UC.Click += new System.EventHandler(this.Decrease_UpDownArrow_UC_Click);
      // 
      // Enter_iconClickable_UC
      // 
      this.Enter_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Done_iconClickable_UC_EnabledImage;
      this.Enter_iconClickable_UC.IconName = "Enter";
      this.Enter_iconClickable_UC.IconNameVisible = true;
      this.Enter_iconClickable_UC.Location = new System.Drawing.Point(138, 3);
      this.Enter_iconClickable_UC.Name = "Enter_iconClickable_UC";
      this.Enter_iconClickable_UC.Size = new System.Drawing.Size(48, 64);
      this.Enter_iconClickable_UC.TabIndex = 3;
      this.Enter_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.Enter_iconClickable_UC.Click += new System.EventHandler(this.Enter_iconClickable_UC_Click);
      // 
      // UserEntry_UC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.Ivory;
      this.Controls.Add(this.Enter_iconClickable_UC);
      this.Controls.Add(this.Decrease_UpDownArrow_UC);
      this.Controls.Add(this.Increase_UpDownArrow_UC);
      this.Controls.Add(this.Units_label);
      this.Controls.Add(this.Value_textBox);
      this.Name = "UserEntry_UC";
      this.Size = new System.Drawing.Size(186, 70);
      this.BackColorChanged += new System.EventHandler(this.UserEntry_UC_BackColorChanged);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    public UserEntry_UC() {
      InitializeComponent();
      // Field initializers have already run, so the box starts out showing "0".
      ShowValue();
    }

    [System.ComponentModel.DefaultValue(false)]
    public bool ImpliedDecimalPt {
      get { return m_impliedDecimalPt; }
      // Changes the display only; a stored 25 shows as "25" and then as "2.5".
      set { m_impliedDecimalPt = value; ShowValue(); }
    }

    public int Minimum {
      get { return m_minimum; }
      // Raising Minimum above the current value pulls the value up with it.
      set { m_minimum = value; m_value = Limit(m_value); ShowValue(); }
    }

    public int Maximum {
      get { return m_maximum; }
      set { m_maximum = value; m_value = Limit(m_value); ShowValue(); }
    }

    /// <summary>
    /// The value shown when the entry opens, kept within the limits.
    /// </summary>
    public int InitValue {
      get { return m_value; }
      // The value is clamped against the limits in force when it is set, so set Minimum and
      // Maximum first: 300 set before Maximum is raised becomes 100.
      set { m_value = Limit(value); ShowValue(); }
    }

    [System.ComponentModel.DefaultValue("")]
    public string Units {
      get { return Units_label.Text; }
      set { Units_label.Text = value; }
    }

    public void SetUserEnteredValueCallback(UserValueCallback callback) {
      m_callback = callback;
    }

    /// <summary>
    /// Maximum is applied before minimum, so when Minimum exceeds Maximum the minimum wins: with
    /// min 50 and max 20, a value of 30 becomes 20 and then 50.
    /// </summary>
    private int Limit(int value) {
      if (value > m_maximum) {
        value = m_maximum;
      }
      if (value < m_minimum) {
        value = m_minimum;
      }
      return value;
    }

    /// <summary>
    /// With the implied decimal point 25 shows as "2.5" and -5 as "-0.5".
    /// </summary>
    private void ShowValue() {
      string text;
      if (m_impliedDecimalPt) {
        int magnitude = Math.Abs(m_value);
        // The sign is handled separately because integer division truncates toward zero: -5 / 10
        // is 0 and -5 % 10 is -5, which would print "0.-5".
        text = String.Format("{0}{1}.{2}", (m_value < 0) ? "-" : "", magnitude / 10, magnitude % 10);
      } else {
        text = m_value.ToString();
      }
      Value_textBox.Text = text;
    }

    /// <summary>
    /// Reads the typed text ("2.5" is 25 with the implied decimal point, rounded to the nearest
    /// tenth). False for text that is no number.
    /// </summary>
    private bool ReadTypedValue(out int value) {
      // Preset so the out value is defined when parsing fails; callers ignore it then.
      value = m_value;
      decimal typed;
      // A comma is accepted as the decimal point, and surrounding spaces are trimmed. Empty text,
      // exponents or letters fail to parse.
      if (!Decimal.TryParse(Value_textBox.Text.Trim().Replace(',', '.'), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                            CultureInfo.InvariantCulture, out typed)) {
        return false;
      }
      if (m_impliedDecimalPt) {
        // E.g. "2.54" becomes 25.4 before rounding.
        typed *= 10;
      }
      // Midpoints round away from zero: 25.5 becomes 26 and -25.5 becomes -26, so without the
      // implied decimal point "7.5" reads as 8.
      typed = Math.Round(typed, MidpointRounding.AwayFromZero);
      // The decimal-to-int cast below would throw outside the Int32 range, so such text counts as
      // unreadable.
      if (typed > Int32.MaxValue || typed < Int32.MinValue) {
        return false;
      }
      value = (int)typed;
      return true;
    }

    private void StepValue(int step) {
      int value;
      // If the text does not parse, the step starts from the stored value: with "abc" typed and
      // m_value 40, the up arrow gives 41.
      if (ReadTypedValue(out value)) {
        m_value = value;
      }
      // Steps past a limit are clamped, so up at 100 with Maximum 100 stays at 100.
      m_value = Limit(m_value + step);
      ShowValue();
    }

    private void EnterValue() {
      int value;
      if (ReadTypedValue(out value)) {
        // If the text does not parse, m_value is kept; ShowValue then replaces the text and the
        // callback still fires, e.g. "abc" with 40 stored shows "40" and reports 40.
        m_value = Limit(value);
      }
      ShowValue();
      if (m_callback != null) {
        m_callback(m_value);
      }
    }

    private void Increase_UpDownArrow_UC_Click(object sender, EventArgs e) {
      StepValue(1);
    }

    private void Decrease_UpDownArrow_UC_Click(object sender, EventArgs e) {
      StepValue(-1);
    }

    private void Enter_iconClickable_UC_Click(object sender, EventArgs e) {
      EnterValue();
    }

    private void Value_textBox_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == '\r') {
        // Marking the key as handled stops the text box from processing the Return character
        // further.
        e.Handled = true;
        EnterValue();
      }
    }

    private void UserEntry_UC_BackColorChanged(object sender, EventArgs e) {
      // Keeps the arrows and the Enter icon matching the control's background whenever it changes.
      Increase_UpDownArrow_UC.SetBackColor = BackColor;
      Decrease_UpDownArrow_UC.SetBackColor = BackColor;
      Enter_iconClickable_UC.BackColor = BackColor;
    }

    private bool m_impliedDecimalPt;
    private int m_minimum;
    private int m_maximum = 100;
    private int m_value;
    private UserValueCallback m_callback;

    // Controls
    private System.Windows.Forms.TextBox Value_textBox;
    private System.Windows.Forms.Label Units_label;
    private EZPrinterCE.UpDownArrow_UC Increase_UpDownArrow_UC;
    private EZPrinterCE.UpDownArrow_UC Decrease_UpDownArrow_UC;
    private EZPrinterCE.IconClickable_UC Enter_iconClickable_UC;
  }
}
