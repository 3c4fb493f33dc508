using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

/// <summary>
/// A text box with masked input whose text is handed over as a SecureString.
/// </summary>
public class SecureTextBox : TextBox
{
    public SecureTextBox()
    {
        this.UseSystemPasswordChar = true;
    }

    public SecureString SecureText
    {
        get { return SetSecureString(this.Text); }
        set { this.Text = GetSecureText(value); }
    }

    /// <summary>
    /// A null text gives an empty secure string.
    /// </summary>
    public static SecureString SetSecureString(string text)
    {
        var secure = new SecureString();
        foreach (char c in text ?? string.Empty)
            secure.AppendChar(c);
        secure.MakeReadOnly();
        return secure;
    }

    public static string GetSecureText(SecureString secure)
    {
        if (secure == null)
            return string.Empty;

        IntPtr pointer = Marshal.SecureStringToGlobalAllocUnicode(secure);
        try
        {
            return Marshal.PtrToStringUni(pointer);
        }
        finally
        {
            Marshal.ZeroFreeGlobalAllocUnicode(pointer);
        }
    }
}
