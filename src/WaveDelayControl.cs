using UnityEngine;

public class WaveDelayControl : MonoBehaviour {
	
	public float speed ;
	public float delayTime;
	/// <summary>
	/// nowTime is the wait before the first move, which goes to the target because isToTarget
	/// starts false.
	/// </summary>
	public float nowTime ;
	public Vector3 offsetPostion ;
	private Vector3 firstPosition;
	private bool isActiveMove;
	private bool isToTarget;
		
	void Start () {
		firstPosition = this.transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		Move();
	}
	
	void Move(){
		if(isActiveMove == false){
			
			nowTime -= Time.deltaTime;
			// Every wait ends by flipping direction, so moves alternate out to the target and
			// back.
			if(nowTime <= 0){
				isActiveMove = true;
				// Switch Toggle Move True(Target) And False(First)
				isToTarget = !isToTarget;
			}
			
		}else{
			Vector3 targetPosition = Vector3.zero;
			
			if(isToTarget){ // Go To Target
				targetPosition = firstPosition + offsetPostion;
			}else{ // Return To Their First
				targetPosition = firstPosition;
			}
			// Lerp And Check Distance Near 0.02 Is Enough
			if(Vector3.Distance(this.transform.localPosition,targetPosition)<0.02f){
				// Lerp only closes in on the target, so 0.02 is treated as arrival and starts the
				// next wait.
				isActiveMove = false;
				nowTime = delayTime;
			}else{
				this.transform.localPosition = Vector3.Lerp(this.transform.localPosition,targetPosition,speed*Time.deltaTime);
			}
			
			
			
		}
		
	}
}
