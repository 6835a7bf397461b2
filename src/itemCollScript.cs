/*
 * Runs a staged hair-washing sequence from collisions on the object this script is attached to.
 * The object named Ssponge fills in 'hb'-tagged bubbles it touches. When GameManager's shared
 * bubble count reaches 195, the sponge returns to its stored position, the 200 bubbles become
 * solid colliders, and hairsho is enabled. A particle object tagged part then hides those bubbles,
 * and at 190 hits the scene scrolls and Shtowal is enabled. Shtowal fades the 23 water drops
 * revealed by the sponge stage, and when the last is cleared comb is enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class itemCollScript : MonoBehaviour
{

	/// <summary>
	/// Returning IEnumerator lets Unity run this as a coroutine, so the sponge stage can pause with
	/// WaitForSeconds. Only the two name and tag pairings below do anything; any other trigger has
	/// no effect.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)
	{
       
		if (gameObject.name == "Ssponge" && other.gameObject.tag=="hb")
		{
            // Each touch adds 0.5 alpha and forces RGB to white, so a bubble at alpha 0 needs two
            // touches to reach 1 and one at 0.5 needs one.
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.gameObject.GetComponent<SpriteRenderer>().color.a + 0.5f);
		

			if (other.gameObject.GetComponent<SpriteRenderer>().color.a >= 1)
			{
				// Disabling the bubble's collider stops further triggers, so each bubble counts
				// only once toward i_hairSoap.
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameManager.Instance.i_hairSoap++;
                // The exact equality runs this finish once, on the 195th bubble.
                if(GameManager.Instance.i_hairSoap==195)
                {
                    GameObject.Find("SpaScene").GetComponent<SpaScene>().app_Snd_play();
                    // Removing Drag stops the player moving the sponge while it tweens back to its
                    // stored position; turning its collider off keeps it from touching the bubbles
                    // again on the way.
                    Destroy(gameObject.GetComponent<Drag>());
                    gameObject.GetComponent<BoxCollider>().enabled = false;
                   
                    iTween.ScaleTo(gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 1f, "easetype", iTween.EaseType.linear));
                    iTween.ScaleTo(GameObject.Find("hairsho"), iTween.Hash("Scale", new Vector3(0.9f, 0.9f, 1f), "time", 1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
                    GameObject.Find("hairsho").GetComponent<BoxCollider>().enabled = true;
                    // The sponge goes back to whatever position GameManager holds in
                    // is_old_position.
                    iTween.MoveTo(gameObject, iTween.Hash("position", GameManager.Instance.is_old_position, "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
                    GameObject.Find("p").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("spnch").GetComponent<AudioSource>().Stop ();
                    // Bubbles are looked up by the names 'bubl (1)' through 'bubl (200)', so all
                    // 200 must exist and be active. GameObject.Find returns null otherwise. Making
                    // them opaque, solid and kinematic readies them as targets for the particle
                    // collisions below.
                    for (int i = 1; i <= 200; i++)
                    {
                        GameObject.Find("bubl ("+i+")").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                        GameObject.Find("bubl (" + i + ")").GetComponent<BoxCollider>().enabled = true;
                        GameObject.Find("bubl (" + i + ")").GetComponent<Rigidbody>().isKinematic = true;
                        GameObject.Find("bubl (" + i + ")").GetComponent<BoxCollider>().isTrigger = false;
                    }

                    yield return new WaitForSeconds(0.1f);

                    for (int i = 1; i < 7; i++)
                    {
                        // This hides hd1 through hd6; once inactive they can no longer be found by
                        // name.
                        GameObject.Find("hd" + i).SetActive(false);
                    }

                    for (int i = 0; i < 23; i++)
                    {
                        // This reveals water drop (0) through (22), the 23 targets that
                        // i_waterDrops must reach in the towel stage.
                        GameObject.Find("water drop ("+i+")").GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }

		}       else
		if (gameObject.name == "Shtowal" && other.gameObject.tag=="wdrps")
		{
            // This is the reverse of the sponge: each touch removes 0.5 alpha, so a drop at alpha
            // 1 vanishes after two touches.
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.gameObject.GetComponent<SpriteRenderer>().color.a - 0.5f);
           

            if (other.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
			{
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameManager.Instance.i_waterDrops++;
                // This fires once, when the 23rd revealed drop is cleared.
                if(GameManager.Instance.i_waterDrops==23)
                {
                    Destroy(gameObject.GetComponent<Drag>());
                    gameObject.GetComponent<SpriteRenderer>().sprite = GameObject.Find("SpaScene").GetComponent<SpaScene>().towel;
                  
                    GameObject.Find("spnch").GetComponent<AudioSource>().Stop ();
                    GameObject.Find("p").GetComponent<ParticleSystem>().Play();
                    iTween.ScaleTo(gameObject,iTween.Hash("Scale",new Vector3(1f,1f,1f),"time",1f,"easetype",iTween.EaseType.linear));
                    iTween.MoveTo(gameObject, iTween.Hash("position", GameManager.Instance.is_old_position, "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
                    GameObject.Find("SpaScene").GetComponent<SpaScene>().app_Snd_play();
                    // Comb starts pulsing and its collider is enabled, making it the next step.
                    iTween.ScaleTo(GameObject.Find("comb"), iTween.Hash("scale", new Vector3(.8f, .8f, 1f), "time", 1f, "EasetypE", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                    GameObject.Find("comb").GetComponent<BoxCollider>().enabled = true;                 
                }
			}
		}
	}
  


     /// <summary>
     /// The check on this object's tag limits the response to the object tagged part. The 'hb'
     /// targets are the bubbles made solid in the sponge stage.
     /// </summary>
     IEnumerator OnParticleCollision(GameObject other)
    {
        Debug.Log("1");
        if (other.gameObject.tag == "hb" && gameObject.tag=="part")
        {
            Debug.Log("2");
            // Hiding the renderer and collider removes the bubble, so it counts once toward
            // iPartVal.
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false; 
            GameManager.Instance.iPartVal++;
            Debug.Log(GameManager.Instance.iPartVal);
            if (GameManager.Instance.iPartVal==190)
            {

                Debug.Log("drag");
                GameObject.Find("SpaScene").GetComponent<SpaScene>().app_Snd_play();
                GameObject.Find("p").GetComponent<ParticleSystem>().Play();
                Destroy(GameObject.Find("hairsho").GetComponent<Drag>());
                iTween.ScaleTo(GameObject.Find("hairsho"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f, "easetype",iTween.EaseType.linear)); 
                
              
                 GameObject.Find("show").GetComponent<AudioSource>().Stop();
                // This stops the particle system on hairsho's first child, so it emits no more
                // particles.
                GameObject.Find("hairsho").transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Stop();

                iTween.MoveTo(GameObject.Find("hairsho"), iTween.Hash("position",GameManager.Instance.is_old_position, "time", 1f,"Easetype",iTween.EaseType.easeInOutBack));

                // This hides every bubble, including the up to ten (200 minus 190) that were never
                // hit.
                for(int i=1;i<=200;i++)
                {
                    GameObject.Find("bubl ("+i+")").GetComponent<SpriteRenderer>().enabled = false;
                }


                yield return new WaitForSeconds(1f);

                // One second later Scroll slides to x -6.41, then after another second Shtowal
                // starts pulsing and its collider is enabled for the towel step.
                iTween.MoveTo(GameObject.Find("Scroll"), iTween.Hash("x", -6.41f,"time",1f,"easetype",iTween.EaseType.linear));

                yield return new WaitForSeconds(1f);

                iTween.ScaleTo(GameObject.Find("Shtowal"),iTween.Hash("Scale",new Vector3(1.2f,1.2f,1.2f),"time",1f,"EasetypE",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
                GameObject.Find("Shtowal").GetComponent<BoxCollider>().enabled = true;

               
                 
            }
        }
    }
}
