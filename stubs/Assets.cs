// Stand-ins for UnityEngine.UI's Button and the car-controller, car-camera and bike-camera asset scripts.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour { }
public class RCCCarCamera : MonoBehaviour { }

public class BikeCamera : MonoBehaviour
{
	public Transform target, BikerMan;
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour { public bool interactable = true; }
}

namespace UnityEngine.EventSystems { }
