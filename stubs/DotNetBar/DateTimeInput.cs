// Stand-in for DevComponents.DotNetBar (commercial UI library): DevComponents.Editors.DateTimeAdv.DateTimeInput, a
// DateTimePicker with the DotNetBar style/button/calendar settings as plain values. Written from the callers only.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>Settings of one of the input's buttons (drop-down, clear, custom, free text).</summary>
    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; } = true;
        public string Text { get; set; } = "";
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>Settings of the drop-down calendar.</summary>
    public class MonthCalendarItem
    {
        public AccessibleRole AccessibleRole { get; set; }
        /// <summary>
        /// The marked-date lists are stored only. The drop-down calendar does not highlight any of
        /// these dates.
        /// </summary>
        public DateTime[] AnnuallyMarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MonthlyMarkedDates { get; set; } = new DateTime[0];
        public DayOfWeek[] WeeklyMarkedDays { get; set; } = new DayOfWeek[0];
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; } = DateTime.Today;
        public DayOfWeek FirstDayOfWeek { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public CalendarWeekRule WeekOfYearRule { get; set; }
    }

    /// <summary>A date/time input: a DateTimePicker whose Value is shown and edited in the given (custom) format.</summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        private eDateTimePickerFormat _format = eDateTimePickerFormat.Short;

        public DateTimeInput() { base.Format = DateTimePickerFormat.Short; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// The ButtonClear and custom-button settings are stored only, and no extra buttons appear.
        /// The value comes from a DateTimePicker, so it can never be cleared to an empty date.
        /// </summary>
        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings { Visible = true };
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public eInputFieldNavigation FieldNavigation { get; set; }
        public eHorizontalAlignment InputHorizontalAlignment { get; set; }
        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eTextAlignment WatermarkAlignment { get; set; }

        /// <summary>Display format; Custom uses CustomFormat (e.g. "yyyy-MM-dd HH:mm:ss").</summary>
        public new eDateTimePickerFormat Format
        {
            get => _format;
            set
            {
                _format = value;
                base.Format = value == eDateTimePickerFormat.Custom ? DateTimePickerFormat.Custom
                    : value == eDateTimePickerFormat.Long ? DateTimePickerFormat.Long
                    : value == eDateTimePickerFormat.Time ? DateTimePickerFormat.Time : DateTimePickerFormat.Short;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
