/*
 * Callback signatures that return a Color or Image for a sender, or take a string message.
 */
using System.Drawing;

namespace App.MailSettings
{
    public delegate Color ColorProvider(object sender);
    public delegate void StringHandler(string message);
    public delegate Image ImageProvider(object sender);
}
