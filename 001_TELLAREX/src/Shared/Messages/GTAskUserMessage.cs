/*
 * Builds a dialog request whose title and message are translated when the object is created, so
 * receivers get finished text. The three shorter constructors chain to the full one, filling the
 * missing arguments with null or Affirmative. Each static property builds a new
 * MetroDialogSettings with translated button captions every time it is read.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using MahApps.Metro.Controls.Dialogs;
using Shared.i18n;

namespace Shared.Messages;

/// <summary>
/// Asks the main view model to show a message dialog. Title and message are translation keys;
/// titleArg and messageArg fill their placeholders (an object[] fills several). Receivers add the
/// web browsers to hide while the dialog is open.
/// </summary>
public class GTAskUserMessage
{
    /// <summary>
    /// Passes null for both placeholder arguments, so the texts are translated without any filling.
    /// </summary>
    public GTAskUserMessage(string title, string message, MessageDialogStyle buttonStyle = MessageDialogStyle.Affirmative,
        Action<MessageDialogResult> callback = null, MetroDialogSettings dialogSettings = null)
        : this(title, message, null, null, buttonStyle, callback, dialogSettings)
    {
    }

    /// <summary>
    /// Chains to the first constructor, so there are no placeholder arguments and no callback.
    /// </summary>
    public GTAskUserMessage(string title, string message, MessageDialogStyle buttonStyle, MetroDialogSettings dialogSettings)
        : this(title, message, buttonStyle, null, dialogSettings)
    {
    }

    public GTAskUserMessage(string title, string message, object titleArg, object messageArg,
        MessageDialogStyle buttonStyle, MetroDialogSettings dialogSettings)
        : this(title, message, titleArg, messageArg, buttonStyle, null, dialogSettings)
    {
    }

    public GTAskUserMessage(string title, string message, object titleArg, object messageArg,
        MessageDialogStyle buttonStyle = MessageDialogStyle.Affirmative, Action<MessageDialogResult> callback = null,
        MetroDialogSettings dialogSettings = null)
    {
        // Translation happens only here. A later language switch leaves the text of an existing
        // message unchanged.
        Title = GTLangUtil.GetTranslation(title, ToArgs(titleArg));
        Message = GTLangUtil.GetTranslation(message, ToArgs(messageArg));
        ButtonStyle = buttonStyle;
        Callback = callback;
        DialogSettings = dialogSettings;
    }

    /// <summary>
    /// A new object is built on each read, so a receiver can change its copy without affecting
    /// others.
    /// </summary>
    public static MetroDialogSettings OkCancelDialogSettings => new()
    {
        AffirmativeButtonText = GTLangUtil.GetTranslation("Global_Ok"),
        NegativeButtonText = GTLangUtil.GetTranslation("Global_Cancel")
    };

    public static MetroDialogSettings YesNoAbortDialogSettings => new()
    {
        AffirmativeButtonText = GTLangUtil.GetTranslation("Global_Yes"),
        NegativeButtonText = GTLangUtil.GetTranslation("Global_Abort")
    };

    public static MetroDialogSettings YesNoDialogSettings => new()
    {
        AffirmativeButtonText = GTLangUtil.GetTranslation("Global_Yes"),
        NegativeButtonText = GTLangUtil.GetTranslation("Global_No")
    };

    public MessageDialogStyle ButtonStyle { get; }
    public Action<MessageDialogResult> Callback { get; }
    public MetroDialogSettings DialogSettings { get; }
    public string Message { get; }
    public string Title { get; }
    public List<WebBrowser> WebBrowser { get; } = new();

    /// <summary>
    /// No argument leaves the text as it is.
    /// </summary>
    private static object[] ToArgs(object arg)
    {
        // An object[] becomes the whole argument list and any other object a single argument: "x"
        // gives ["x"], and new object[] { 1, 2 } gives [1, 2].
        return arg == null ? Array.Empty<object>() : arg as object[] ?? new[] { arg };
    }
}
