/*
 * Moves a scenery object linearly in x and y to moveEndPosition and then destroys it. StopMove and
 * ContinuationMove pause and resume the move by toggling the iTween component.
 */
using UnityEngine;

public class SceneController : MonoBehaviour
{
	public Vector3 moveEndPosition = Vector3.zero;
	public float xSpeed = 0.002f;

	public void InitSpeed (float speed)
	{
		// iTween is given xSpeed times 60, so the final speed is three times the argument: 2 gives
		// 6 units per second.
		xSpeed = speed / 20;
	}

	public void StartLineMove ()
	{
		// A zero end position means there is no target, so nothing moves.
		if (moveEndPosition != Vector3.zero) {

            iTween.MoveTo(this.gameObject, iTween.Hash(
            "x", moveEndPosition.x,
            "y", moveEndPosition.y,
            "speed", xSpeed * 60f,
            "orienttopath", false,
			"easetype", iTween.EaseType.linear,
            "oncomplete", "OnCompleteMove"
            ));
		}
	}

	private void OnCompleteMove ()
	{
		moveEndPosition = Vector3.zero;

		iTween iTweenSelf = gameObject.GetComponent<iTween> ();
		if (iTweenSelf != null) {
			Destroy (iTweenSelf);
		}

		Destroy (gameObject);
	}

	public void StopMove ()
	{
		iTween iTweenSelf = gameObject.GetComponent<iTween> ();
		if (iTweenSelf != null) {
			iTweenSelf.enabled = false;
		}
	}

	public void ContinuationMove ()
	{
		iTween iTweenSelf = gameObject.GetComponent<iTween> ();
		if (iTweenSelf != null) {
			iTweenSelf.enabled = true;
		}
	}
}
