/*
 * Plays a background clip from MyMusic chosen by scene index and keeps it across scene loads:
 * Start handles the starting scene, OnLevelWasLoaded each later one, and Update fades volume up
 * after a switch.
 */
using UnityEngine;

[System.Serializable]
public class Musik : MonoBehaviour {
  public AudioClip[] MyMusic;
  public virtual void Start() {
    // Keeps the object alive across scene loads so OnLevelWasLoaded can swap clips.
    Object.DontDestroyOnLoad(this);
    // Only unmutes; with the flag off, the existing mute state stays.
    if (Music.IsMusicOn) {
      this.audio.mute = false;
    }
    // Scene 1 keeps the current volume instead of starting at 0.
    if (Application.loadedLevel == 1) {
      this.audio.clip = this.MyMusic[0];
      this.audio.Play();
    }
    if (Application.loadedLevel == 2) {
      this.audio.clip = this.MyMusic[3];
      this.audio.volume = 0;
      this.audio.Play();
    }
    if (Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8) {
      this.audio.clip = this.MyMusic[1];
      this.audio.volume = 0;
      this.audio.Play();
    }
    if (Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11) {
      this.audio.clip = this.MyMusic[4];
      this.audio.volume = 0;
      this.audio.Play();
    }
    // Skips restarting when clip 2 is already set, so the track continues.
    if (Application.loadedLevel == 3 && this.audio.clip != this.MyMusic[2]) {
      this.audio.clip = this.MyMusic[2];
      this.audio.volume = 0;
      this.audio.Play();
    }
  }
  public virtual void OnLevelWasLoaded(int Level) {
    if (Level == 1) {
      this.audio.clip = this.MyMusic[0];
      this.audio.Play();
    }
    if (Level == 2) {
      this.audio.clip = this.MyMusic[3];
      this.audio.volume = 0;
      this.audio.Play();
    }
    switch (Level) {
    case 6:
    case 7:
    case 8:
      this.audio.clip = this.MyMusic[1];
      this.audio.volume = 0;
      this.audio.Play();
      break;
    }
    switch (Level) {
    case 9:
    case 10:
    case 11:
      this.audio.clip = this.MyMusic[4];
      this.audio.volume = 0;
      this.audio.Play();
      break;
    }
    if (Level == 3 && this.audio.clip != this.MyMusic[2]) {
      this.audio.clip = this.MyMusic[2];
      this.audio.volume = 0;
      this.audio.Play();
    }
  }
  /// <summary>
  /// Adds 0.1 per second toward 1, so a clip started at 0 reaches full volume in about 10 seconds.
  /// </summary>
  public virtual void Update() => this.audio.volume = Mathf.MoveTowards(this.audio.volume, 1, Time.deltaTime * 0.1f);
  public virtual void Main() {
  }
}
