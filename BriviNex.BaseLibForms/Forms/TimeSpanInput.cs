using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>Units of time.</summary>
    [Flags]
    public enum TimeUnits
    {
        None = 0,
        Milliseconds = 1,
        Seconds = 2,
        Minutes = 4,
        Hours = 8,
        Days = 16,
    } // TimeUnits

    /// <summary>A run of adjacent time units, largest first, in which a value is entered.</summary>
    public enum TimeUnitCombination
    {
        Milliseconds,
        SecondsMilliseconds,
        MinutesSecondsMilliseconds,
        HoursMinutesSecondsMilliseconds,
        DaysHoursMinutesSecondsMilliseconds,
        Seconds,
        MinutesSeconds,
        HoursMinutesSeconds,
        DaysHoursMinutesSeconds,
    } // TimeUnitCombination


    /// <summary>
    /// Enters a time span in milliseconds, with one up-down box per unit of <see cref="UpDownsToDisplay"/>, the total in
    /// the units of <see cref="TextBoxesToDisplay"/>, and (when allowed) a box that disables the value.
    /// </summary>
    [ToolboxItem(false)]
    public class TimeSpanInput : UserControl, ISupportInitialize
    {
        public TimeSpanInput()
        {
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = true };
            Controls.Add(_panel);
            _disabledBox = new CheckBox { Text = "Disabled", AutoSize = true };
            _disabledBox.CheckedChanged += (sender, e) => { if (!_building) UpdateValueFromControls(); };
            MinValue = 0;
            MaxValue = double.MaxValue;
            AutoMinimumSize = new Size(200, 30);
            Rebuild();
        } // TimeSpanInput

        public Size AutoMinimumSize { get; set; }

        public TimeUnitCombination UpDownsToDisplay { get; set; } = TimeUnitCombination.HoursMinutesSecondsMilliseconds;

        public TimeUnits TextBoxesToDisplay { get; set; } = TimeUnits.Milliseconds;

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        /// <summary>Decimal places of the last (smallest) unit.</summary>
        public int LastUnitDecimalPlaces { get; set; } = 3;

        public bool AllowDisabling { get; set; }

        /// <summary>The value that stands for "disabled".</summary>
        public double DisabledValue { get; set; } = -1;

        /// <summary>The value, in milliseconds.</summary>
        public double DoubleValue
        {
            get { return _value; }
            set
            {
                _value = value;
                if (!_initializing)
                    ShowValue();
            }
        }

        /// <summary>The value, in whole milliseconds.</summary>
        public int Int32Value
        {
            get { return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Math.Round(_value))); }
            set { DoubleValue = value; }
        }

        /// <summary>Whether the user pressed Escape (to keep the old value).</summary>
        public bool EscapePressed { get; private set; }

        public void BeginInit()
        {
            _initializing = true;
        } // BeginInit

        public void EndInit()
        {
            _initializing = false;
            Rebuild();
        } // EndInit

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
                EscapePressed = true;
            return base.ProcessDialogKey(keyData);
        } // ProcessDialogKey

        private void Rebuild()
        {
            _building = true;
            try
            {
                _panel.Controls.Clear();
                _upDowns.Clear();
                _totals.Clear();
                var units = Units(UpDownsToDisplay);
                for (int i = 0; i < units.Count; i++)
                {
                    bool last = (i == units.Count - 1);
                    var upDown = new NumericUpDown { Width = 64, Maximum = decimal.MaxValue / 2, DecimalPlaces = last ? Math.Max(0, LastUnitDecimalPlaces) : 0 };
                    upDown.ValueChanged += (sender, e) => { if (!_building) UpdateValueFromControls(); };
                    _upDowns.Add(Tuple.Create(units[i], upDown));
                    _panel.Controls.Add(upDown);
                    _panel.Controls.Add(new Label { Text = Abbreviation(units[i]), AutoSize = true, Padding = new Padding(0, 6, 6, 0) });
                }
                foreach (TimeUnits unit in new[] { TimeUnits.Days, TimeUnits.Hours, TimeUnits.Minutes, TimeUnits.Seconds, TimeUnits.Milliseconds })
                    if ((TextBoxesToDisplay & unit) != 0)
                    {
                        var textBox = new TextBox { ReadOnly = true, Width = 90 };
                        _totals.Add(Tuple.Create(unit, textBox));
                        _panel.Controls.Add(textBox);
                        _panel.Controls.Add(new Label { Text = Abbreviation(unit), AutoSize = true, Padding = new Padding(0, 6, 6, 0) });
                    }
                if (AllowDisabling)
                    _panel.Controls.Add(_disabledBox);
                MinimumSize = AutoMinimumSize;
            }
            finally
            {
                _building = false;
            }
            ShowValue();
        } // Rebuild

        private void ShowValue()
        {
            _building = true;
            try
            {
                bool disabled = AllowDisabling && _value == DisabledValue;
                _disabledBox.Checked = disabled;
                double rest = disabled ? 0 : Math.Max(0, _value);
                for (int i = 0; i < _upDowns.Count; i++)
                {
                    double size = Milliseconds(_upDowns[i].Item1);
                    double amount = (i == _upDowns.Count - 1) ? rest / size : Math.Floor(rest / size);
                    rest -= amount * size;
                    var upDown = _upDowns[i].Item2;
                    upDown.Value = Math.Min(upDown.Maximum, (decimal)Math.Round(amount, upDown.DecimalPlaces));
                    upDown.Enabled = !disabled;
                }
                foreach (var total in _totals)
                    total.Item2.Text = disabled ? "" : (_value / Milliseconds(total.Item1)).ToString("0.###", CultureInfo.CurrentCulture);
            }
            finally
            {
                _building = false;
            }
        } // ShowValue

        private void UpdateValueFromControls()
        {
            if (AllowDisabling && _disabledBox.Checked)
                _value = DisabledValue;
            else
                _value = Math.Max(MinValue, Math.Min(MaxValue, _upDowns.Sum(upDown => (double)upDown.Item2.Value * Milliseconds(upDown.Item1))));
            ShowValue();
        } // UpdateValueFromControls

        [NotNull]
        private static List<TimeUnits> Units(TimeUnitCombination combination)
        {
            var all = new[] { TimeUnits.Days, TimeUnits.Hours, TimeUnits.Minutes, TimeUnits.Seconds, TimeUnits.Milliseconds };
            string name = combination.ToString();
            return all.Where(unit => name.Contains(unit.ToString())).ToList();
        } // Units

        private static double Milliseconds(TimeUnits unit)
        {
            switch (unit)
            {
                case TimeUnits.Days: return 86400000;
                case TimeUnits.Hours: return 3600000;
                case TimeUnits.Minutes: return 60000;
                case TimeUnits.Seconds: return 1000;
                default: return 1;
            }
        } // Milliseconds

        [NotNull]
        private static string Abbreviation(TimeUnits unit)
        {
            switch (unit)
            {
                case TimeUnits.Days: return "d";
                case TimeUnits.Hours: return "h";
                case TimeUnits.Minutes: return "min";
                case TimeUnits.Seconds: return "s";
                default: return "ms";
            }
        } // Abbreviation

        [NotNull] private readonly FlowLayoutPanel _panel;
        [NotNull] private readonly CheckBox _disabledBox;
        [NotNull] private readonly List<Tuple<TimeUnits, NumericUpDown>> _upDowns = new List<Tuple<TimeUnits, NumericUpDown>>();
        [NotNull] private readonly List<Tuple<TimeUnits, TextBox>> _totals = new List<Tuple<TimeUnits, TextBox>>();
        private double _value;
        private bool _initializing;
        private bool _building;
    } // TimeSpanInput
} // BriviNex.BaseLib.Forms
