// Stand-in for the racing kit's race camera: the follow target and the two settings the scripts
// change; it draws nothing.
using UnityEngine;

namespace RacingGameKit;

public class Race_Camera : MonoBehaviour {
	public Transform target;
	public CameraSettings GameCameraSettings = new CameraSettings();
	public FOVSettings DynamicFOVSettings = new FOVSettings();

	public class CameraSettings {
		public float RotationDamping = 2;
	}

	public class FOVSettings {
		public bool Enabled;
	}
}
