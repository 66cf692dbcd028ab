using UnityEngine;


public class GunMoveController : MonoBehaviour {
	public bool upDirection=false;
	public GunFireController fireController;
	public GameObject extraObject1;
	public GameObject extraObject2;
	public bool IsMyGunController=false;


	void OnEnable()
	{
	}
	// Use this for initialization
	void Awake () {
		fireController = this.gameObject.GetComponent<GunFireController>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void StartMoveAction(float yRotation){
				transform.Rotate(new Vector3(0,0,(upDirection)?yRotation:-yRotation));
		fireController.tTransform.Rotate(new Vector3(0,0,-((upDirection)?yRotation:-yRotation)));
		if(extraObject2)
		{
			if(IsMyGunController)
				extraObject2.transform.Rotate(new Vector3(0,0,yRotation));
			else
				extraObject2.transform.Rotate(new Vector3(0,0,(upDirection)?yRotation:-yRotation));
		}
	}
}
