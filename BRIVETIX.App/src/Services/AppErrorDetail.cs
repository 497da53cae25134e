/*
 * Carries what a failure notice needs beyond its one-line text: where it happened (Context), the
 * message shown to the user, the technical detail and, when built from an exception, its type and
 * stack. ToDisplayText lays these out as the plain text that the error detail dialog shows and
 * copies, and that AppErrorLog writes.
 */
using System;
using System.Text;

namespace BRIVETIX.App.Services;

public sealed class AppErrorDetail
{
    public DateTime Zaman { get; } = DateTime.Now;
    public string Context { get; }
    public string UserMessage { get; }
    public string Detail { get; }
    public string? ExceptionText { get; }

    private AppErrorDetail(string context, string userMessage, string detail, string? exceptionText)
    {
        Context = context ?? string.Empty;
        UserMessage = userMessage ?? string.Empty;
        Detail = detail ?? string.Empty;
        ExceptionText = exceptionText;
    }

    public static AppErrorDetail Create(string context, string userMessage, string detail) =>
        new(context, userMessage, detail, null);

    /// <summary>
    /// Without a user message the exception's own message stands in for it. ToString keeps the
    /// type, the inner exceptions and the stack trace.
    /// </summary>
    public static AppErrorDetail FromException(Exception ex, string context, string? userMessage = null) =>
        new(context, userMessage ?? ex.Message, ex.Message, ex.ToString());

    public string ToDisplayText()
    {
        var sb = new StringBuilder();
        sb.AppendLine("Zaman: " + Zaman.ToString("yyyy-MM-dd HH:mm:ss"));
        sb.AppendLine("Baglam: " + Context);
        sb.AppendLine("Mesaj: " + UserMessage);
        if (!string.IsNullOrWhiteSpace(Detail) && Detail != UserMessage)
            sb.AppendLine("Detay: " + Detail);
        if (!string.IsNullOrWhiteSpace(ExceptionText))
        {
            sb.AppendLine();
            sb.AppendLine(ExceptionText);
        }

        return sb.ToString().TrimEnd();
    }
}
