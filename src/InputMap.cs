using System;
using UnityEngine;

/// <summary>
/// Holds, as an asset, the keys and axis names bound to each game action for one device. Each
/// action takes a list so several keys can trigger it, and every list starts empty so an unbound
/// action reads as never pressed. invertY makes InputDevice negate the vertical axis reading.
/// Action1 to Action4 are not read by InputDevice.
/// </summary>
public class InputMap : ScriptableObject {
    public bool invertY = false;

    public KeyCode[] Start = new KeyCode[0];

    public KeyCode[] Left = new KeyCode[0];
    public KeyCode[] Right = new KeyCode[0];
    public KeyCode[] Up = new KeyCode[0];
    public KeyCode[] Down = new KeyCode[0];

    public string[] HorizontalAxis = new String[0];
    public string[] VerticalAxis = new String[0];

    public KeyCode[] Jump = new KeyCode[0];
    public KeyCode[] Duck = new KeyCode[0];
    public KeyCode[] Run = new KeyCode[0];
    public KeyCode[] Use = new KeyCode[0];
    public KeyCode[] GroundPound = new KeyCode[0];

    public KeyCode[] Action1 = new KeyCode[0];
    public KeyCode[] Action2 = new KeyCode[0];
    public KeyCode[] Action3 = new KeyCode[0];
    public KeyCode[] Action4 = new KeyCode[0];
}
