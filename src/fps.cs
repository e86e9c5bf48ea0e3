/*
 * Counts frames and every half second shows the average frames per second in the attached GUIText.
 */
using UnityEngine;

public class fps : MonoBehaviour
{
	float startTime;
	int frameCount;

	void Start ()
	{
		startTime=Time.time;
		frameCount=0;
	}
		
	void Update ()
	{
		frameCount++;
		if (Time.time-startTime>=0.5f)
		{
			guiText.text=string.Empty+frameCount/(Time.time-startTime);
			startTime=Time.time;
			frameCount=0;
		}
	}
}
