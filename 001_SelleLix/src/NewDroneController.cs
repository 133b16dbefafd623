using UnityEngine;

/// <summary>
/// Has an empty Update only; attaching it has no effect.
/// </summary>
public class NewDroneController : MonoBehaviour {


	//============== Update============
	void Update (){


	}//Update done
}//Class done
