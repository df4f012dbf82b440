/*
 * Syncs MenuHoldsInput and the game input state with IsMenuOpen, counting MenuFramesLeft down each
 * call while open.
 */
using Sons.Input;
using TheForest.Utils;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    private const InputState MenuInputState = (InputState)1;

    private void ApplyMenuInputState()
    {
        MenuHoldsInput = IsMenuOpen;
        if (!IsMenuOpen)
        {
            InputSystem.SetState(MenuInputState, false);
            return;
        }

        InputSystem.SetState(MenuInputState, true);
        // Clamped at zero, so a count of 0 stays 0.
        int remaining = MenuFramesLeft - 1;
        MenuFramesLeft = remaining < 0 ? 0 : remaining;
    }
}
