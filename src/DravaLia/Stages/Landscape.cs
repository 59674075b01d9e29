using UnityEngine;

public class Landscape : MonoBehaviour {
	
	public AudioClip m_ASStepSFX;
	
	/// <summary>
	/// This stays false until the clip first reports it is ready. After that, the readiness check
	/// is skipped.
	/// </summary>
	private bool m_bAudioPlayReady;
	
	// Use this for initialization
	void Start () {
		
		m_bAudioPlayReady = false;
		
		if (m_ASStepSFX != null)
		{
			// This needs an AudioSource on the same object.
			audio.clip = m_ASStepSFX;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public bool PlayStepSFX()
	{
		if (m_ASStepSFX != null)
		{
			if (m_bAudioPlayReady)
			{
				/// This will allow it to play from start to finish regardless 
				/// if there was another request to play in the middle of the currently playing clip.
				if (!audio.isPlaying)
				{
					audio.Play ();
				}
				return true;
			}
			else
			{
				// Until the clip has loaded, each call logs a message and returns false.
				if (audio.clip.isReadyToPlay)
				{
					m_bAudioPlayReady = true;
					audio.Play ();
					return true;
				}
				else
				{
					Debug.Log(this.ToString() + " was unable to play audio clip.");
				}
				
				return false;
			}
		}
		return false;
	}
}
