/*
 * Spawns a burst of seven blood decals around this object, flings them outward for a brief moment,
 * then fades them out over 30 seconds and destroys them along with itself. Initialize must run
 * before the first Update, because it creates the splatterObjects list that Update iterates.
 * splatterSpeeds is filled in the same order, so index i pairs each decal with its speed.
 */
using UnityEngine;
using System.Collections.Generic;

public class BloodSplatter : MonoBehaviour {

	public Texture2D[] splatterTextures;
	public GameObject splatterPrefab;
	public List<GameObject> splatterObjects;
	public List<float> splatterSpeeds;
	public Color bloodColor;
	float splatterTimer = 1f;
	float fadeTimer = 30f;

	public void Initialize(){
		splatterObjects = new List<GameObject>();

		for(int i = 0; i < 7; i++){
			// Each decal sits at a z offset of 0.45 ± 0.1 and gets a random rotation around z.
			// Update translates it along its own local up axis, so each decal flies off in its own
			// direction.
			GameObject splatterObject = Instantiate(splatterPrefab, transform.position + Vector3.forward * (0.45f + Random.Range(-0.1f,0.1f)),Quaternion.Euler(0f,0f,Random.Range(0,360))) as GameObject;
			splatterObject.renderer.material.mainTexture = splatterTextures[Random.Range(0, splatterTextures.Length)];
			splatterObject.renderer.material.color = bloodColor;
			splatterObject.transform.parent = transform;
			splatterObjects.Add(splatterObject);
			splatterSpeeds.Add(Random.Range(0.5f,1f));
		}
	}

	void Update(){
		if(splatterTimer > 0f){
			for(int i = 0 ; i < splatterObjects.Count; i++){
				splatterObjects[i].transform.Translate(Vector3.up * Map.map(splatterTimer,1f,0f,20f,0f) * Time.deltaTime * splatterSpeeds[i],Space.Self);
				splatterObjects[i].transform.localScale = Vector3.one * Map.map(splatterTimer,1f,0f,0f,1f);
			}
			// splatterTimer drops 15 per second, so the burst phase ends after about 1/15 of a
			// second and then stays clamped at 0.
			splatterTimer = Mathf.Clamp(splatterTimer - Time.deltaTime * 15f, 0f, Mathf.Infinity);
		}

		if(fadeTimer > 0f){
			fadeTimer-= Time.deltaTime;
			for(int i = 0 ; i < splatterObjects.Count; i++){
				// Alpha falls from full bloodColor toward transparent as fadeTimer goes from 30 to
				// 0.
				splatterObjects[i].renderer.material.color = Color.Lerp(new Color(bloodColor.r,bloodColor.g,bloodColor.b,0f),bloodColor, fadeTimer/30f);
			}
		} else {
			for(int i = 0 ; i < splatterObjects.Count; i++){
				Destroy(splatterObjects[i]);
			}
			Destroy(gameObject);
		}
	}
}
