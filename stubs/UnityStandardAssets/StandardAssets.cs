// Stand-in for the engine's standard assets: the touch button, the first-person controller and its mouse look.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class ButtonHandler : MonoBehaviour
    {
        public bool isDown;
        public int presses;

        public void SetDownState()
        {
            isDown = true;
            presses++;
        }

        public void SetUpState() { isDown = false; }
    }
}

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : MonoBehaviour
    {
        public float m_RunSpeed;
    }

    public class MouseLook
    {
        public static float XSensitivity;
        public static float YSensitivity;
    }
}
