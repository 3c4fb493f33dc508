using System.Drawing;

/// <summary>
/// Images of the prompts. The art is not in this repository: the prompt icon is a blank placeholder.
/// </summary>
internal static class Icons
{
    public static Image GetPromptIcon()
    {
        return new Bitmap(24, 24);
    }
}
