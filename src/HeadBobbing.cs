/*
 * Bobs this transform's local height around midpoint while movement input is present, using a sine
 * of a phase that advances by bobbingSpeed per frame, scaled by bobbingAmount and input strength;
 * with no input it holds midpoint.
 */
using UnityEngine;

[System.Serializable]
public class HeadBobbing : MonoBehaviour {

	private  float timer =0;
	public  float bobbingSpeed =0.18f;
	public  float bobbingAmount =0.2f;
	public  float midpoint =2.0f;
	
	public virtual void Update ()
	{
		float waveslice = 0.0f;
		float horizontal = Input.GetAxis ("Horizontal");
		float vertical = Input.GetAxis ("Vertical");
		 
		if (Mathf.Abs( horizontal ) == 0 && Mathf.Abs( vertical ) == 0)
			timer = 0;
		else
		{
			// The sine is sampled before the phase advances, so the first moving frame gives 0 and
			// stays at midpoint; wrapping at 2π keeps the phase bounded.
			waveslice = Mathf.Sin (timer);
			timer = timer + bobbingSpeed;
			if (timer > Mathf.PI * 2)
			{
				timer = timer - (Mathf.PI * 2);
			}
		}
		
		if (waveslice != 0)
		{
			float translateChange = waveslice * bobbingAmount;
			float totalAxes = Mathf.Abs (horizontal) + Mathf.Abs (vertical);
			// Example: horizontal 1 and vertical 1 sum to 2 and clamp to 1, so diagonal input bobs
			// no more than straight input; at waveslice 0.5 and bobbingAmount 0.2 the height is
			// midpoint plus 0.1.
			totalAxes = Mathf.Clamp (totalAxes, 0.0f, 1.0f);
			translateChange = totalAxes * translateChange;
			float localPosition = midpoint + translateChange;
			transform.localPosition = new Vector3 ( transform.localPosition.x, localPosition,transform.localPosition.z);
		}
		else
		{
			transform.localPosition = new Vector3 ( transform.localPosition.x, midpoint, transform.localPosition.z);
		}
		
	} //Update
} //HeadBobbing
