/*
 * A callback that takes no arguments and returns nothing.
 */
namespace MineVio
{
    internal delegate void HideDialogEventHandler();
}
