// Stand-ins for the two store assets that the scripts call: SWS's splineMove, which follows its path at
// `speed`, and RCC_Camera, which the scripts only switch on and off; DG.Tweening is only imported.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public float speed;

		public void ChangeSpeed (float value)
		{
			speed = value;
		}
	}
}

public class RCC_Camera : MonoBehaviour { }

namespace DG.Tweening { }
