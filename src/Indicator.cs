using UnityEngine;

/// <summary>
/// Behaviour with no logic. GamePlay only turns it on and off.
/// </summary>
public class Indicator : MonoBehaviour
{
}
