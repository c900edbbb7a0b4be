[System.Serializable]
public class Musik : UnityEngine.MonoBehaviour {
  public UnityEngine.AudioClip[] MyMusic;
  public Musik() {
  }
  public virtual void Start() {
    var a = true;
    // The object survives scene loads, so later levels are handled in OnLevelWasLoaded rather than
    // Start.
    UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)this);
    if (Music.IsMusicOn == a) {
      this.audio.mute = false;
    }
    if (UnityEngine.Application.loadedLevel == 1) {
      // MyMusic needs at least five clips, or these indexes throw.
      this.audio.clip = this.MyMusic[0];
      this.audio.Play();
    }
    if (UnityEngine.Application.loadedLevel == 2) {
      this.audio.clip = this.MyMusic[3];
      this.audio.volume = 0;
      this.audio.Play();
    }
    if (UnityEngine.Application.loadedLevel == 6 || UnityEngine.Application.loadedLevel == 7 || UnityEngine.Application.loadedLevel == 8) {
      this.audio.clip = this.MyMusic[1];
      this.audio.volume = 0;
      this.audio.Play();
    }
    if (UnityEngine.Application.loadedLevel == 9 || UnityEngine.Application.loadedLevel == 10 || UnityEngine.Application.loadedLevel == 11) {
      this.audio.clip = this.MyMusic[4];
      this.audio.volume = 0;
      this.audio.Play();
    }
    // Level 3 restarts only when a different clip is loaded, so returning to level 3 keeps its
    // track playing instead of restarting it.
    if (UnityEngine.Application.loadedLevel == 3 && this.audio.clip != this.MyMusic[2]) {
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
  /// Volume climbs toward 1 at 0.1 per second, so a track started at volume 0 takes about 10
  /// seconds to reach full volume; level 1 sets no volume and keeps whatever level it had.
  /// </summary>
  public virtual void Update() => this.audio.volume = UnityEngine.Mathf.MoveTowards(this.audio.volume, 1, UnityEngine.Time.deltaTime * 0.1f);
  public virtual void Main() {
  }
}
