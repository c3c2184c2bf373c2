// Stand-in for the Acr.UserDialogs package (not served here): the dialog settings and results.
using System;
using System.Collections.Generic;
using Splat;

namespace Acr.UserDialogs
{
    public enum MaskType { Black, Gradient }

    public enum ToastPosition { Bottom, Top }

    public class ActionSheetOption
    {
        /// <summary>
        /// This stub ignores the icon argument, unlike Acr.UserDialogs, where the option keeps it
        /// as its icon.
        /// </summary>
        public ActionSheetOption(string text, Action action = null, IBitmap icon = null)
        {
            this.Text = text;
            this.Action = action;
        }

        public string Text { get; set; }
        public Action Action { get; set; }
    }

    public class ActionSheetConfig
    {
        public ActionSheetOption Cancel { get; set; }
        public IList<ActionSheetOption> Options { get; set; } = new List<ActionSheetOption>();
    }

    public class PromptTextChangedArgs
    {
        public string Value { get; set; }
        public bool IsValid { get; set; } = true;
    }

    public class PromptConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string Placeholder { get; set; }
        public string OkText { get; set; } = "OK";
        public string CancelText { get; set; } = "Cancel";
        public Action<PromptTextChangedArgs> OnTextChanged { get; set; }

        public PromptConfig SetTitle(string title) { this.Title = title; return this; }
        public PromptConfig SetMessage(string message) { this.Message = message; return this; }
        public PromptConfig SetPlaceholder(string placeholder) { this.Placeholder = placeholder; return this; }
        public PromptConfig SetOkText(string text) { this.OkText = text; return this; }
        public PromptConfig SetCancelText(string text) { this.CancelText = text; return this; }
        public PromptConfig SetOnTextChanged(Action<PromptTextChangedArgs> onChange) { this.OnTextChanged = onChange; return this; }
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string value)
        {
            this.Ok = ok;
            this.Value = value;
        }

        public bool Ok { get; }
        public string Value { get; }
    }

    public class DatePromptConfig
    {
        public string Title { get; set; }
        public string OkText { get; set; } = "OK";
        public string CancelText { get; set; } = "Cancel";
        public DateTime? SelectedDate { get; set; }
        public DateTime? MinimumDate { get; set; }
        public DateTime? MaximumDate { get; set; }
        public Action<DatePromptResult> OnAction { get; set; }
    }

    public class DatePromptResult
    {
        public DatePromptResult(bool ok, DateTime selectedDate)
        {
            this.Ok = ok;
            this.SelectedDate = selectedDate;
        }

        public bool Ok { get; }
        public DateTime SelectedDate { get; }
    }

    public class ToastConfig
    {
        public ToastConfig(string message)
        {
            this.Message = message;
        }

        public string Message { get; set; }
        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(3);
        public ToastPosition Position { get; set; }
    }
}
