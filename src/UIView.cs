using UnityEngine;

// A piece of UI with a renderer; drawing it is the engine's
public class UIView : MonoBehaviour
{
}
