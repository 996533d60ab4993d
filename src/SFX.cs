/*
 * Pools audio channels grouped by name. Each audioGroup fills its object with AudioSources, and
 * sfx hands out, stops and queries a named group's sources. Both persist across scene loads, and
 * callers get a source with clip and volume set and play it themselves.
 */
using UnityEngine;

public class audioGroup : MonoBehaviour{
	public string groupName;
	public AudioSource[] source;
	public int maxAudioChannels=16;
	[Range(0.0f, 1.0f)]
	public float groupVolume;
	void Awake(){
		// Adds maxAudioChannels sources, then collects every AudioSource on the object, including
		// any already present.
		DontDestroyOnLoad(this);
		for (int i=0;i<maxAudioChannels;i++){
			gameObject.AddComponent(typeof(AudioSource));
		}
		source = GetComponents<AudioSource>();
		foreach (AudioSource audioSource in source) {
			audioSource.rolloffMode = AudioRolloffMode.Linear;
		}
	}
	void Update () {}
}

public class sfx : MonoBehaviour {
    public enum soundLayer
    {
			background, //loops until changed. want multiple channels
            ambient, //persistent until overwritten
            sfx //single instance
    }
    //initialize all different audio group here
	public audioGroup[] audioGroups;		
	enum soundIndex{battle,victory,defeat};
    public AudioClip battle;
    public AudioClip victory;
    public AudioClip defeat;
	public AudioClip menuMusic;
	private AudioSource click;

	void Start(){
		DontDestroyOnLoad(this);
		for (int i=0;i<audioGroups.Length;i++){
			// Each prefab reference is replaced by a live copy whose Awake builds its sources;
			// lookups see the copies only after this Start has run.
			audioGroups[i] = (audioGroup)Instantiate (audioGroups[i]);
		}
	}
	
	void Update () {
		
	}
	/// <summary>
	/// Uses the first group whose name matches. It takes a channel with no clip first, then any
	/// channel not playing, overwriting its clip. If every channel is busy, or no group matches, it
	/// logs and returns null.
	/// </summary>
	public AudioSource loadSound(AudioClip audioClip, string layer){
		for (int j=0;j<audioGroups.Length;j++){
			if(audioGroups[j].groupName== layer){
				for (int i=0;i<audioGroups[j].maxAudioChannels;i++){
					if(!audioGroups[j].source[i].clip){
						audioGroups[j].source[i].clip = audioClip;
						audioGroups[j].source[i].volume = audioGroups[j].groupVolume;
						return audioGroups[j].source[i];
					}
				}
				for (int i=0;i<audioGroups[j].maxAudioChannels;i++){
					if(!audioGroups[j].source[i].isPlaying){
						audioGroups[j].source[i].clip=audioClip;
						audioGroups[j].source[i].volume = audioGroups[j].groupVolume;
						return audioGroups[j].source[i];
					}
				}
				Debug.Log ("no audio source available on this layer. adjust max channels");
				return null;
			}
		}
		Debug.Log ("no audio group with the name " + layer + " was found");
		return null;
	}
	
	public void stopLayer(string layer){
		for(int i=0;i<audioGroups.Length;i++){
			if(audioGroups[i].groupName == layer){
				for (int j=0; j<audioGroups[i].maxAudioChannels;j++){
					// Only channels holding a clip are stopped, in every group with that name.
					if(audioGroups[i].source[j].clip){
						audioGroups[i].source[j].Stop ();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// True if any channel of any group with this name is playing; an unknown name gives false.
	/// </summary>
	public bool isGroupPlaying(string name){
		bool isPlaying = false;
		for(int i=0;i<audioGroups.Length;i++){
			if(audioGroups[i].groupName == name){
				for (int j=0; j<audioGroups[i].maxAudioChannels;j++){
					if(audioGroups[i].source[j].isPlaying){
						isPlaying = true;
					}
				}
			}
		}
		return isPlaying;
	}
}
