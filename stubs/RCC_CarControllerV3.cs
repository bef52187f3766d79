// Stand-in for the car physics asset's controller: GUIManager only switches it on and off.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour { }
