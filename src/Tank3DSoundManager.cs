/*
 * Plays and stops a fixed set of AudioSources, assigned in the inspector and chosen by the Sound
 * enum. Play does nothing when PreferenceManager reports sound off, while Stop runs regardless of
 * that setting.
 */
using System;
using System.Collections;
using UnityEngine;

public class Tank3DSoundManager : MonoBehaviour {

	public enum Sound { TurretFire, TankFire, HitExplosion, Garage, TankMove, Purchase };

	public AudioSource TurretFire;
	public AudioSource TankFire;
	public AudioSource HitExplosion;
	public AudioSource Garage;
	public AudioSource TankMove;
	public AudioSource Purchase;


	float MoveVolume = 0.6f;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Play (Sound sound) 
	{
		if (!PreferenceManager.getSoundStatus())
			return;

        // Exceptions, such as one from an unassigned source, are caught and only their message is
        // logged, so a failed sound does not propagate to the caller.
        try{
            if (sound == Sound.TurretFire)
            {
                TurretFire.PlayOneShot(TurretFire.clip);
            }
            if (sound == Sound.TankFire)
            {
                TankFire.PlayOneShot(TankFire.clip);
            }
            if (sound == Sound.HitExplosion)
            {
                HitExplosion.PlayOneShot(HitExplosion.clip);
            }
            if (sound == Sound.Garage)
            {
                // Garage goes through a coroutine, so its clip plays 0.5 s after the call and
                // again 3 s after that, 3.5 s in total. Calling Play(Garage) again starts another
                // coroutine alongside any that is still running.
                StartCoroutine(DelayedPlay(Garage, 0.5f, 3f));
            }

            if (sound == Sound.TankMove)
            {
                // TankMove uses Play rather than PlayOneShot, and this check keeps repeated calls
                // from restarting the clip while it is already playing.
                if (!TankMove.isPlaying)
                {
                    TankMove.Play();
                }
            }
            if (sound == Sound.Purchase)
            {
                Purchase.PlayOneShot (Purchase.clip);
            }
        }catch(Exception e){
            Debug.Log(e.Message);
        }
	}

	/// <summary>
	/// Waits delay seconds, plays the source's clip, waits repeatDelay seconds and plays it again.
	/// </summary>
	IEnumerator DelayedPlay (AudioSource source , float delay, float repeatDelay)
	{
		yield return new WaitForSeconds (delay);
		source.PlayOneShot (source.clip);
		yield return new WaitForSeconds (repeatDelay);
		source.PlayOneShot (source.clip);
	}

	/// <summary>
	/// Purchase has no branch here, so Stop(Sound.Purchase) does nothing.
	/// </summary>
	public void Stop (Sound sound)
	{
        try
        {
            if (sound == Sound.TurretFire)
            {
                TurretFire.Stop();
            }
            if (sound == Sound.TankFire)
            {
                TankFire.Stop();
            }
            if (sound == Sound.HitExplosion)
            {
                HitExplosion.Stop();
            }
            if (sound == Sound.Garage)
            {
                Garage.Stop();
            }
            if (sound == Sound.TankMove)
            {
                TankMove.Stop();
            }
        }catch(Exception e){
            Debug.Log(e.Message);
        }
	}


}
