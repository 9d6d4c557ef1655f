/*
 * Console logger gated by an enabled flag, which is on at construction and toggled by Enable and
 * Disable.
 */
using System;
using System.IO;

/// <summary>
/// 检查调试行
/// </summary>
public sealed class DebugLogger
{
    public LogLevel Level;

    private bool enabled;

    private StreamWriter writer;

    private string name;

    public DebugLogger(string name)
    {
        this.enabled = true;
        this.name = name;
    }

    /// <summary>
    /// Prints only when the logger is enabled and Level is TextBox; at any other level the message
    /// is dropped.
    /// </summary>
    public void Write(string message)
    {
        if (this.enabled)
        {
            if (this.Level == LogLevel.TextBox)
            {
                Console.WriteLine(message);
                return;
            }
        }
    }

    public void Enable()
    {
        this.enabled = true;
    }

    public void Disable()
    {
        this.enabled = false;
    }
} // DebugLogger
