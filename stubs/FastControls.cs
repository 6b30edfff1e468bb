// Stand-in for the FastControls on-screen controls asset: the renderer holds its buttons, and the
// host sets a button's isDown for each frame it is pressed.
using System.Collections.Generic;
using UnityEngine;

public class FastControlsRenderer : MonoBehaviour
{
    public readonly List<FastControls.Button> buttons = new List<FastControls.Button>();

    public FastControls.Button GetButtonByName(string name) => buttons.Find(b => b.name == name);
}

namespace FastControls
{
    public class Button
    {
        public string name;
        public bool isDown;
    }
}
