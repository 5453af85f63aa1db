/*
 * Shows one device register as a single row: a name label, a value editor chosen by the unit code,
 * an optional unit label or unit list, graph and log check boxes, a Set button and an info icon.
 * Initialize reads the unit code to pick paramUnit and which editor is shown;
 * GuiUpdateValueAndUnit then writes FloatValue into that editor, and GetValue parses the editor
 * back into a number. Register values come in through SetValueAndDivide, which divides by GetDiv,
 * and go out through GetValueDivided, which multiplies by it. User edits turn the value red and
 * raise ev_ParameterChanged, while the Set button only raises ev_Set and leaves the write to the
 * owner. The flow unit is one static setting shared by every row and switched with UpdateFlowUnit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static Privoza.ModbusIf;

namespace IxteFen
{
    public partial class UserControl_Parameter : UserControl
    {
        /// <summary>
        /// Raised after the user types in the value box or commits a pick in the value list, right
        /// after the row is marked changed.
        /// </summary>
        public event EventHandler ev_ParameterChanged;

        // Flow rate is shown in different units for gui
        public enum FlowUnit { flow_lps, flow_m3h };
        /// <summary>
        /// Shared by every instance, so one call to UpdateFlowUnit changes how all flow rows show
        /// and parse their values. It starts as flow_lps, the enum's first value.
        /// </summary>
        private static FlowUnit flowUnit;

        /// <summary>
        /// Chosen once in Initialize from the unit string; both GuiUpdateValueAndUnit and GetValue
        /// switch on it to decide which control holds the value and how it is formatted.
        /// </summary>
        public enum ParamUnit {
            unit_flow,
            unit_custom,
            unit_variable,
            unit_ctrl,
            unit_triglvl,
            unit_override,
            unit_volt,
            unit_ctrlby,
            unit_stopbit,
            unit_con_dev,
            unit_label,
            unit_label_mm,
            unit_label_sn,
            unit_id,
            unit_baud,
            unit_parity,
            unit_protocol,
        };
        
        public ParamUnit paramUnit;

        public RegisterType type;
        public ushort register;
        public string Id;
        public string _Size;
        public string _Name;
        public string Group = "";

        /// <summary>
        /// Holds the value after division by GetDiv, in l/s for flow rows whatever unit is shown.
        /// GuiUpdateValueAndUnit renders it and ResetValue sets it to -1.
        /// </summary>
        public float FloatValue = 0f; // float or int depending on size
        /// <summary>
        /// Shown as is by unit_label_sn rows, and overwritten with a device name by unit_con_dev
        /// rows when the value is 0, 1 or 2.
        /// </summary>
        public string StringValue; // for eternal ID string
        /// <summary>
        /// Set from the unit list's pick before ev_UnitChanged fires, so handlers can read the new
        /// choice here.
        /// </summary>
        public string SelectedUnit = "";
        /// <summary>
        /// Divisor between raw register values and FloatValue, used by GetDiv unless the 350-353
        /// rule applies.
        /// </summary>
        public float Div;
        /// <summary>
        /// True from the first user edit until SetValue, SetValueAndDivide, ResetValue or
        /// CancelChangeValue clears it through SetControlChanged.
        /// </summary>
        public bool Changed;
        public string Unit;
        /// <summary>
        /// Transparent means no legend line is drawn in OnPaint; ExtentColorLegend sets another
        /// color.
        /// </summary>
        public Color color = Color.Transparent;
        public bool dashed = false; // A dashed line ?

        /// <summary>
        /// G4 keeps four significant digits, so 0.123456 shows as "0.1235".
        /// </summary>
        private string FloatFormat = "G4";

        /// <summary>
        /// When true, input registers 350 to 353 are scaled by 10 instead of Div; see GetDiv.
        /// </summary>
        public static bool UseHardcodedDivForParm350_353 = false;

        // config tool
        public string InfoText = "";

        /// <summary>
        /// Initialize picks the short width when check boxes or the Set button share the row, and
        /// the long width otherwise.
        /// </summary>
        public int textbox_width_short = 50;
        public int textbox_width_long = 100;
 
        public event EventHandler ev_Set;
        public event EventHandler ev_UnitChanged;
        public event EventHandler ev_GraphChecked;
        /// <summary>
        /// Static, so it reaches every control that has run Initialize, since each subscribes
        /// HandleUpdateFlowUnit there.
        /// </summary>
        public static event EventHandler ev_UpdateFlowUnit;
        
        public UserControl_Parameter()
        {
            InitializeComponent();
        }

        // Added for lastUniPosition poll feature
        public bool DroppedDown()
        {
            // Tells the owner whether the value list is open at this moment.
            return comboBox_Value.DroppedDown;
        }

        /// <summary>
        /// Stores the new unit before raising the event, so each subscribed row redraws with the
        /// new setting already in place.
        /// </summary>
        public static void UpdateFlowUnit(object sender, EventArgs e, FlowUnit _flowUnit)
        {
            flowUnit = _flowUnit;
            if(ev_UpdateFlowUnit != null)
                ev_UpdateFlowUnit(sender, e);
        }

        protected void HandleUpdateFlowUnit(object sender, EventArgs e)
        {
            GuiUpdateValueAndUnit();
        }

        /// <summary>
        /// Builds "Name (unit)" from the unit label's current text, e.g. "Flow (l/s)" or "Flow
        /// (m3/h)" depending on the shared flow unit.
        /// </summary>
        public string GetLogHeaderText()
        {
            return "" + _Name + " (" + label_Unit.Text + ")";
        }

        /// <summary>
        /// Pushes FloatValue into whichever control Initialize made visible for this paramUnit.
        /// Combo units depend on ValueMember being set first, so Initialize calls this only after
        /// that.
        /// </summary>
        private void GuiUpdateValueAndUnit()
        {
            
            switch (paramUnit)
            {
                case ParamUnit.unit_flow:
                    if( flowUnit == FlowUnit.flow_lps)
                    {
                        label_Unit.Text = "l/s";
                        textBox_Value.Text = FloatValue.ToString(FloatFormat);
                    }
                    else
                        if (flowUnit == FlowUnit.flow_m3h)
                        {
                            label_Unit.Text = "m3/h";
                            // Stored l/s is scaled to m3/h for display: 2.5 l/s shows as "9".
                            // GetValue divides by 3.6 again, so the stored value stays in l/s.
                            textBox_Value.Text = (FloatValue * 3.6f).ToString(FloatFormat);
                        }
                        else
                        {
                            label_Unit.Text = "ERROR";
                            textBox_Value.Text = FloatValue.ToString(FloatFormat);
                        }
                    break;
                case ParamUnit.unit_custom:
                    // Concatenating with "" shows a null Unit as an empty label.
                    label_Unit.Text = "" + Unit;
                    textBox_Value.Text = FloatValue.ToString(FloatFormat);
                    break;
                case ParamUnit.unit_id:
                    label_Unit.Text = "";
                    // F0 rounds to a whole number: 12.6 shows as "13". As a double, all digits of
                    // an 8-digit ID show.
                    textBox_Value.Text = ((double)FloatValue).ToString("F0");
                    break;
                case ParamUnit.unit_protocol:
                    label_Unit.Text = "";
                    break;
                case ParamUnit.unit_variable:
                case ParamUnit.unit_ctrl:
                case ParamUnit.unit_triglvl:
                case ParamUnit.unit_override:
                case ParamUnit.unit_volt:
                case ParamUnit.unit_ctrlby:
                case ParamUnit.unit_stopbit:
                case ParamUnit.unit_baud:
                case ParamUnit.unit_parity: 
                    // Selects the list entry whose Value member equals the truncated number, e.g.
                    // 5 picks "0.5 V" on a trigger level row.
                    comboBox_Value.SelectedValue = (Int32)FloatValue;
                    break;
                case ParamUnit.unit_label:
                    label_Value.Text = FloatValue.ToString("F0");
                    break;
                case ParamUnit.unit_label_mm:
                    label_Value.Text = FloatValue.ToString("F0") + " mm";
                    break;
                case ParamUnit.unit_label_sn:
                    label_Value.Text = StringValue;
                    break;
                case ParamUnit.unit_con_dev:
                    // Values outside 0 to 2 leave StringValue as it was, and that older text is
                    // shown.
                    switch ((int)FloatValue)
                    {
                        case 0: StringValue = "UltraLink Controller FTCU"; break;
                        case 1: StringValue = "UltraLink Monitor FTMU"; break;
                        case 2: StringValue = "UltraLink Display FTD"; break;
                    }
                    label_Value.Text = StringValue;
                    break;
                default: break;   
            }
        }

        // Needed after changing width in config tool
        public void AlignSetButtonToCombo()
        {
            // Aligns the right edges: with the list at 190 and 140 wide and the button 35 wide,
            // the button moves to X = 295.
            b_set.Location = new Point(comboBox_Value.Location.X + comboBox_Value.Width - b_set.Width, b_set.Location.Y);
        }

        /// <summary>
        /// Replaces the unit label with a drop-down filled from items and shows Unit as its text;
        /// Group keeps the caller's grouping tag.
        /// </summary>
        public void ExtentUnit(object[] items, string group)
        {
            this.comboBox_unit.Visible = true;
            this.label_Unit.Visible = false;
            comboBox_unit.Items.AddRange(items);
            Group = group;
            comboBox_unit.Text = Unit;
        }

        /// <summary>
        /// Moves the name 30 pixels right to clear the 26-pixel legend line that OnPaint draws at
        /// the left edge.
        /// </summary>
        public void ExtentColorLegend(Color color, bool dashed)
        {
            this.dashed = dashed;
            this.color = color;
            label_Name.Location = new Point(label_Name.Location.X + 30, label_Name.Location.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
           base.OnPaint(e);
           if (color != Color.Transparent)
           {
               // A 3-pixel pen; the dash pattern below gives equal dash and gap lengths.
               Pen p = new Pen(color, 3f);
               if (dashed)
               {
                   p.DashPattern = new float[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
               }
               // Draws a horizontal line from x 0 to 26 at y 10, in the space made free by
               // ExtentColorLegend.
               e.Graphics.DrawLine(p, 0, 10, 26, 10);
               p.Dispose();
           }
        }

        public void ShowRegAddr(bool show)
        {
            if (show)
            {
                // Holding registers get the 4x prefix and input registers 3x, as in Modbus
                // reference notation. Input register 350 reads "3x350 Name".
                label_Name.Text = (type == RegisterType.HoldingRegister ? "4x": "3x") + register + " " + _Name;
            }
            else
            {
                label_Name.Text = _Name;
            }

            // Align the text box
            label_Value.Location = new Point(label_Name.Location.X + label_Name.Width + 1, label_Value.Location.Y);
        }

        /// <summary>
        /// Turns every value, unit, Set and check box control on or off, and leaves the name and
        /// info icon untouched.
        /// </summary>
        public void EnableValueUnitSet(bool enable)
        {
            this.label_Unit.Enabled = enable;
            this.label_Value.Enabled = enable;
            this.b_set.Enabled = enable;
            this.comboBox_unit.Enabled = enable;
            this.comboBox_Value.Enabled = enable;
            this.textBox_Value.Enabled = enable;
            this.checkBox_Graph1.Enabled = enable;
            this.checkBox_Graph2.Enabled = enable;
            this.checkBox_Log.Enabled = enable;
        }

        /// <summary>
        /// Also covers the name label, but never the info icon, so its help text can still be
        /// opened while the rest is off.
        /// </summary>
        public void EnableAllExceptInfoButton(bool enable)
        {
            this.label_Name.Enabled = enable;
            this.label_Unit.Enabled = enable;
            this.label_Value.Enabled = enable;
            this.b_set.Enabled = enable;
            this.comboBox_unit.Enabled = enable;
            this.comboBox_Value.Enabled = enable;
            this.textBox_Value.Enabled = enable;
            this.checkBox_Graph1.Enabled = enable;
            this.checkBox_Graph2.Enabled = enable;
            this.checkBox_Log.Enabled = enable;
        }

        /// <summary>
        /// Same as the full overload with no extra room for the name.
        /// </summary>
        public void Initialize(string name, string id, float value, float div, string unit, RegisterType type, ushort register, bool showCheckBoxes, string size, bool readOnly, bool ShowSetButton)
        {
            Initialize(name, id, value, div, unit, type, register, showCheckBoxes, size, readOnly, ShowSetButton, 0);
        }

        /// <summary>
        /// The form GuiLoadAccordingToXmlFile calls with named arguments: panel shows the graph and
        /// log boxes, Readable makes the value read-only, and textbox_width_long_with_label moves
        /// the value right to leave room for a longer name.
        /// </summary>
        public void Initialize(string name, string id, float value, float div, string unit, RegisterType type, ushort register, bool panel, string Size, bool setButtonEnabled, int textbox_width_long_with_label = 0, bool Readable = false)
        {
            // Passes Readable as readOnly and setButtonEnabled as ShowSetButton, swapping their
            // order for the full overload.
            Initialize(name, id, value, div, unit, type, register, panel, Size, Readable, setButtonEnabled, textbox_width_long_with_label);
        }

        /// <summary>
        /// Lays out and types the row from the unit code and stores its register details. InfoText
        /// must be set before this call for the info icon to appear.
        /// </summary>
        public void Initialize(string name, string id, float value, float div, string unit, RegisterType type, ushort register, bool showCheckBoxes, string size, bool readOnly, bool ShowSetButton, int ExtraTextSpace)
        {
            // Shifts from the current position, so each call moves these three controls right by
            // ExtraTextSpace again; the layout expects one call per control.
            textBox_Value.Location = new Point(textBox_Value.Location.X + ExtraTextSpace, textBox_Value.Location.Y);
            comboBox_Value.Location = new Point(comboBox_Value.Location.X + ExtraTextSpace, comboBox_Value.Location.Y);
            pictureBox_Info.Location = new Point(pictureBox_Info.Location.X + ExtraTextSpace, pictureBox_Info.Location.Y);

            if (showCheckBoxes | ShowSetButton)
            {
                textBox_Value.Width = textbox_width_short;
            }
            else
            {
                textBox_Value.Width = textbox_width_long;
            }

            // Align the text box
            label_Unit.Location = new Point(textBox_Value.Location.X + textBox_Value.Width + 2, label_Unit.Location.Y);

            // Subscribes to the static flow unit event so this row redraws when UpdateFlowUnit is
            // called.
            UserControl_Parameter.ev_UpdateFlowUnit += new EventHandler(HandleUpdateFlowUnit);
            _Name = name;

            ShowRegAddr(false);
           
            textBox_Value.BorderStyle = BorderStyle.FixedSingle;

            // Each known code in underscores picks a paramUnit, shows one value control and hides
            // the rest; any other string is taken as a literal unit and shown next to a text box.
            if (unit == "_FLOW_")
            {
                paramUnit = ParamUnit.unit_flow;
                comboBox_Value.Visible = false;
                textBox_Value.Visible = true;
                label_Unit.Visible = true;
                label_Value.Visible = false;
            }
            else if (unit == "_CTRL_")
            {
                paramUnit = ParamUnit.unit_ctrl;
                comboBox_Value.Visible = true;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = false;
                

                // Value is the number sent to or read from the device, so list order and numbers
                // need not match, as here with 2 listed before 1.
                var datasource = new[]
                    {
                        new { Text = "Control turned off", Value = 0 },
                        new { Text = "Flow rate", Value = 2 },
                        new { Text = "Damper position", Value = 1 },
                    };
                comboBox_Value.DataSource = datasource;

            }
            else if (unit == "_VARIABLE_")
            {
                paramUnit = ParamUnit.unit_variable;
                comboBox_Value.Visible = true;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = false;

                var datasource = new[]
                    {
                        new { Text = "Flow rate", Value = 0 },
                        new { Text = "Temperature", Value = 1 },
                        new { Text = "Damper position", Value = 2 },
                    };
                comboBox_Value.DataSource = datasource;

            }
            else if (unit == "_TRIGLVL_")
            {
                paramUnit = ParamUnit.unit_triglvl;
                comboBox_Value.Visible = true;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = false;

                var datasource = new[]
                    {
                        new { Text = "0.0 V", Value = 0 },
                        new { Text = "0.5 V", Value = 5 },
                        new { Text = "1.0 V", Value = 10 },
                        new { Text = "1.5 V", Value = 15 },
                    };
                comboBox_Value.DataSource = datasource;
            }
            else if (unit == "_VOLT_")
            {
                paramUnit = ParamUnit.unit_volt;
                comboBox_Value.Visible = true;
                textBox_Value.Visible = false;
                label_Value.Visible = false;
                label_Unit.Visible = false;

                var datasource = new[]
                    {
                        new { Text = "0 - 10 V", Value = 0 },
                        new { Text = "2 - 10 V", Value = 2 },
                        new { Text = "10 - 0 V", Value = 1 },
                        new { Text = "10 - 2 V", Value = 3 },
                    };
                comboBox_Value.DataSource = datasource;
            }
            else if (unit == "_CTRLBY_")
            {
                paramUnit = ParamUnit.unit_ctrlby;
                comboBox_Value.Visible = true;
                label_Value.Visible = false;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;

                var datasource = new[]
                    {
                        new { Text = "Bus", Value = 0 },
                        new { Text = "Analog input", Value = 1 },
                    };
                comboBox_Value.DataSource = datasource;
            }
            else if (unit == "_OVERRIDE_")
            {
                paramUnit = ParamUnit.unit_override;
                comboBox_Value.Visible = true;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = false;

                var datasource = new[]
                    {
                        new { Text = "None", Value = 0 },
                        new { Text = "Reg. to max. flow rate", Value = 1 },
                        new { Text = "Reg. to min. flow rate", Value = 2 },
                        new { Text = "Move to fully open", Value = 3 },
                        new { Text = "Move to fully closed", Value = 4 },
                    };
                comboBox_Value.DataSource = datasource;
            }
            else if (unit == "_PROTOCOL_")
            {
                paramUnit = ParamUnit.unit_protocol;
                comboBox_Value.Visible = false;
                textBox_Value.Visible = true;
                label_Unit.Visible = false;
                textBox_Value.Enabled = false;
                label_Value.Visible = false;
                comboBox_Value.AllowDrop = false;
                // The value list ends up shown here and the text box hidden, even though the lines
                // above first set them the other way.
                comboBox_Value.Visible = true;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;

                var datasource = new[]
                    {
                        new { Text = "Modbus/Pascal", Value = 0 },
                    };
                comboBox_Value.DataSource = datasource;
            }
            else if (unit == "_BAUD_")
            {
                paramUnit = ParamUnit.unit_baud;
                comboBox_Value.Visible = true;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = false;

                var datasource = new[]
                    {
                        new { Text = "9600", Value = 0 },
                        new { Text = "19200", Value = 1 },
                        new { Text = "38400", Value = 2 },
                        new { Text = "76800", Value = 3 },
                    };
                comboBox_Value.DataSource = datasource;
            }
            else if (unit == "_PARITY_")
            {
                paramUnit = ParamUnit.unit_parity;
                comboBox_Value.Visible = true;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = false;

                var datasource = new[]
                    {
                        new { Text = "Odd", Value = 0 },
                        new { Text = "Even", Value = 1 },
                        new { Text = "None", Value = 2 },
                    };
                comboBox_Value.DataSource = datasource;
            }
            else if (unit == "_STOPBIT_")
            {
                paramUnit = ParamUnit.unit_stopbit;
                comboBox_Value.Visible = true;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = false;

                var datasource = new[]
                    {
                        new { Text = "1", Value = 1 },
                        new { Text = "2", Value = 2 },
                    };
                comboBox_Value.DataSource = datasource;
            }
            else if (unit == "_LABEL_MM_")
            {
                paramUnit = ParamUnit.unit_label_mm;
                // Label codes show a read-only value in the value label and color the name blue.
                label_Name.ForeColor = Form1.colorPrivozaBlue;
                comboBox_Value.Visible = false;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = true;
            }
            else if (unit == "_LABEL_")
            {
                paramUnit = ParamUnit.unit_label;
                label_Name.ForeColor = Form1.colorPrivozaBlue;
                comboBox_Value.Visible = false;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = true;
            }
            else if (unit == "_LABEL_SN_")
            {
                paramUnit = ParamUnit.unit_label_sn;
                label_Name.ForeColor = Form1.colorPrivozaBlue;
                comboBox_Value.Visible = false;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = true;
            }
            else if (unit == "_CON_DEV_")
            {
                paramUnit = ParamUnit.unit_con_dev;
                label_Name.ForeColor = Form1.colorPrivozaBlue;
                comboBox_Value.Visible = false;
                textBox_Value.Visible = false;
                label_Unit.Visible = false;
                label_Value.Visible = true;
            }
            else if (unit == "_ID_")
            {
                paramUnit = ParamUnit.unit_id;
                label_Value.Visible = false;
                comboBox_Value.Visible = false;
                textBox_Value.Visible = true;
                label_Unit.Visible = false;
            }
            else
            {
                paramUnit = ParamUnit.unit_custom;
                label_Value.Visible = false;
                comboBox_Value.Visible = false;
                textBox_Value.Visible = true;
                label_Unit.Visible = true;
            }
            
            // Set after DataSource so that SelectedValue in GuiUpdateValueAndUnit and GetValue
            // matches on the Value field of the anonymous items.
            comboBox_Value.DisplayMember = "Text";
            comboBox_Value.ValueMember = "Value";

            this.Unit = unit;
            this.Div = div;

            // Draws the current FloatValue now that paramUnit and the list are in place.
            GuiUpdateValueAndUnit();
            textBox_Value.ReadOnly = readOnly;
            this.Id = id;
            this.type = type;
            this.register = register;
            this._Size = size;

            ToolTip toolTip1 = new ToolTip();
            // Define the content and borders.
            toolTip1.ToolTipIcon = ToolTipIcon.None;
            toolTip1.IsBalloon = true;
            toolTip1.ShowAlways = true;
            // The tooltip gives the register address with the same 4x or 3x prefix as ShowRegAddr,
            // even while the name is shown without it.
            string tt = (type == RegisterType.HoldingRegister ? "4x" : "3x") + register;
            toolTip1.SetToolTip(label_Name, tt);

            if (showCheckBoxes)
            {
                checkBox_Graph1.Visible = true;
                checkBox_Graph2.Visible = true;
                checkBox_Log.Visible = true;
            }
            else
            {
                checkBox_Graph1.Visible = false;
                checkBox_Graph2.Visible = false;
                checkBox_Log.Visible = false;
            }

            if (ShowSetButton)
            {
                b_set.Visible = true;
            }
            else
            {
                b_set.Visible = false;
            }

            // Read only here, so InfoText set after Initialize leaves the icon hidden.
            if (this.InfoText.Length > 0)
            {
                pictureBox_Info.Visible = true;
            }
            else
            {
                pictureBox_Info.Visible = false;
            }
        }

        public TextBox Get_TextBoxValue()
        {
            return this.textBox_Value;
        }

        /// <summary>
        /// Returns Div except for input registers 350 to 353 while the static flag is on, where it
        /// returns 10.
        /// </summary>
        private float GetDiv()
        {
            // Ouch a hack.
            // Seems like parameters 350-353 are offsetted by 10.
            if (type == RegisterType.InputRegister)
                if (register == 350 || register == 351 || register == 352 || register == 353)
                    if (UseHardcodedDivForParm350_353)
                        return 10;

            return Div;
        }

        /// <summary>
        /// Multiplies the parsed edit by GetDiv, the inverse of SetValueAndDivide: a shown 23.5
        /// with divisor 10 gives 235.
        /// </summary>
        public float GetValueDivided()
        {
            return this.GetValue() * GetDiv();
        }

        /// <summary>
        /// Parses what the user sees now, not FloatValue. Text boxes use float.Parse, which throws
        /// on empty or non-numeric text, and lists with no selection give NaN, as do label rows
        /// that match no case.
        /// </summary>
        public float GetValue()
        {
            float f = float.NaN;
            switch (paramUnit)
            {
                case ParamUnit.unit_flow:
                {
                    if (flowUnit == FlowUnit.flow_lps)
                    {
                        f = float.Parse(textBox_Value.Text);
                    }
                    else
                        if (flowUnit == FlowUnit.flow_m3h)
                        {
                            // An entry of 9 in m3/h gives 2.5, the same l/s base that FloatValue
                            // holds.
                            f = float.Parse(textBox_Value.Text) / 3.6f;
                        }
                        else
                        {
                            f = 0;
                        }
                }
                break;

                case ParamUnit.unit_custom:
                case ParamUnit.unit_id:
                    f = float.Parse(textBox_Value.Text);
                    break;
                case ParamUnit.unit_variable:
                case ParamUnit.unit_ctrl:
                case ParamUnit.unit_triglvl:
                case ParamUnit.unit_override:
                case ParamUnit.unit_volt:
                case ParamUnit.unit_ctrlby:
                case ParamUnit.unit_stopbit:
                case ParamUnit.unit_baud:
                case ParamUnit.unit_parity:
                case ParamUnit.unit_protocol: 
                    if (comboBox_Value.SelectedValue == null)
                    {
                        f = float.NaN;
                    }
                    else
                    {
                        f = (Int32)comboBox_Value.SelectedValue;
                    }
                    break;
            }
            return f;
        }

        /// <summary>
        /// Returns the last value set from the device, with no parsing of the editor.
        /// </summary>
        public float GetValueRead()
        {
            return this.FloatValue;
        }

        /// <summary>
        /// Stores the number as is, redraws and clears the changed state.
        /// </summary>
        public void SetValue(float FloatValue)
        {
            this.FloatValue = FloatValue;
            GuiUpdateValueAndUnit();
            SetControlChanged(false);
        }

        public void SetValueAndDivide(float FloatValue)
        {
            // A raw register value of 235 with a divisor of 10 is stored as 23.5 and shown as
            // "23.5".
            this.FloatValue = FloatValue / GetDiv();
            GuiUpdateValueAndUnit();
            SetControlChanged(false);
        }

        public void ResetValue()
        {
            // -1 stands for no value; list rows then have no entry matching -1 to select.
            FloatValue = -1;
            SetControlChanged(false);
            GuiUpdateValueAndUnit();
        }

        /// <summary>
        /// Redraws from the stored FloatValue, dropping the user's unsent edit.
        /// </summary>
        public void CancelChangeValue()
        {
            GuiUpdateValueAndUnit();
            SetControlChanged(false);
        }

        public bool GetGraph1Checked()
        {
            return this.checkBox_Graph1.Checked;
        }

        public bool GetGraph2Checked()
        {
            return this.checkBox_Graph2.Checked;
        }
        
        public bool GetLogChecked()
        {
            return this.checkBox_Log.Checked;
        }

        /// <summary>
        /// Indexes 1, 2 and 3 are the two graph boxes and the log box. Visible reads false if the
        /// box or any parent is hidden, so hidden boxes keep their state.
        /// </summary>
        public void SetCheckBox_IfVisible(bool _checked, int cb_index)
        {
            // For any other index the check lands on this fresh box, which is not on the control,
            // so no shown box changes.
            CheckBox cb = new CheckBox();

            switch (cb_index)
            {
                case 1: cb = checkBox_Graph1; break;
                case 2: cb = checkBox_Graph2; break;
                case 3: cb = checkBox_Log; break;
            }

            if (cb.Visible && this.Enabled)
            {
                cb.Checked = _checked;
            }
        }

        public void ClearCheck()
        {
            checkBox_Graph1.Checked = false;
            checkBox_Graph2.Checked = false;
            checkBox_Log.Checked = false;
        }

        /// <summary>
        /// Also gates the unit list, so units can only be changed while logging is allowed.
        /// </summary>
        public void SetLogEnabled(bool log)
        {
            checkBox_Log.Enabled = log;
            comboBox_unit.Enabled = log;
        }

        /// <summary>
        /// Red text marks an edit not yet sent, black a value in step with the last one set;
        /// Refresh repaints at once.
        /// </summary>
        private void SetControlChanged(bool changed)
        {
            this.Changed = changed;
            if (changed)
            {
                textBox_Value.ForeColor = Color.Red;
                comboBox_Value.ForeColor = Color.Red;
            }
            else
            {
                textBox_Value.ForeColor = Color.Black;
                comboBox_Value.ForeColor = Color.Black;
            }
            this.Refresh();
        }
        
        /// <summary>
        /// Fires on every key release in the box, arrow and tab keys included, so any key counts as
        /// an edit.
        /// </summary>
        private void textBox_Value_KeyUp(object sender, KeyEventArgs e)
        {
            if (paramUnit == ParamUnit.unit_override)
                return;

            SetControlChanged(true);
            if (ev_ParameterChanged != null)
                ev_ParameterChanged(this, e);
        }
        
        private void b_set_Click(object sender, EventArgs e)
        {
            if (ev_Set != null)
                ev_Set(this, e);
        }

        private void comboBox_Value_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetControlChanged(true);
            if (ev_ParameterChanged != null)
                ev_ParameterChanged(this, e);
        }

        /// <summary>
        /// Records the pick and raises ev_UnitChanged, then sets the shown text back to Unit, so
        /// the list keeps showing Unit unless a handler changes that field.
        /// </summary>
        private void comboBox_unit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.SelectedUnit = comboBox_unit.SelectedItem.ToString();
            if (ev_UnitChanged != null)
                ev_UnitChanged(this, e);
            comboBox_unit.Text = Unit;
        }

        /// <summary>
        /// Only a change to checked raises ev_GraphChecked; unchecking raises nothing.
        /// </summary>
        private void checkBox_Graph1_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox_Graph1.Checked)
                if (ev_GraphChecked != null)
                    ev_GraphChecked(this, e);
        }

        private void checkBox_Graph2_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox_Graph2.Checked)
                if (ev_GraphChecked != null)
                    ev_GraphChecked(this, e);
        }

        /// <summary>
        /// Shows InfoText, which Initialize checked to decide whether this icon is visible at all.
        /// </summary>
        private void pictureBox_Info_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.InfoText, "Info");
        }
    }
}
