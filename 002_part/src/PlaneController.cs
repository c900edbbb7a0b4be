/*
 * Flies the player aircraft each frame. Awake caches scene objects by name and tag. Start derives
 * flight stats from upgrade and skill values, fills the missile counter text and chooses
 * accelerometer or stick input. Update runs Controls only when neither the intro nor the ending
 * flag is set, the player's rigidbody is kinematic and no pause menu is open. Controls drives
 * movement, rolls, throttle, the stealth and slow-motion skills, and missile and gatling fire.
 * Turning and climbing rotate the ThePlayer object, while this script's own transform is only
 * eased toward marker objects' rotations to show bank and pitch, and many settings are public
 * statics that Start resets whenever a scene with this script begins.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlaneController : MonoBehaviour
{
    /// <summary>
    /// Start sets this true only when the loaded level index is 13; when true, neutral input also
    /// eases the player's local z roll back to zero.
    /// </summary>
    [NonSerialized] public static bool WorldControls;
    /// <summary>
    /// Start sets this true; while it stays true, Update skips Controls and pins the player to
    /// IntroAnimation every frame.
    /// </summary>
    [NonSerialized] public static bool Intro;
    /// <summary>
    /// While true, Update pins both the player and AirPlane to EndingAnimation and keeps the guns
    /// stopped.
    /// </summary>
    [NonSerialized] public static bool Ending;
    /// <summary>
    /// Ceiling that Accelerate moves RegularSpeed toward while the throttle is held; Start computes
    /// it as 180 times the top speed upgrade.
    /// </summary>
    [NonSerialized] public static float TopSpeed;
    /// <summary>
    /// Units per second by which Accelerate changes RegularSpeed, in either direction.
    /// </summary>
    [NonSerialized] public static float Acceleration;
    /// <summary>
    /// Yaw rate in degrees per second at full stick, before RollingSpeed and stick magnitude scale
    /// it.
    /// </summary>
    [NonSerialized] public static float Handling;
    /// <summary>
    /// Current forward speed; Move translates the player by this many units per second along its
    /// local forward axis.
    /// </summary>
    [NonSerialized] public static float RegularSpeed;
    /// <summary>
    /// Floor for RegularSpeed when the throttle is released; Start sets it equal to the starting
    /// cruise speed of 120, so releasing the throttle never slows the plane below where it began.
    /// </summary>
    [NonSerialized] public static float MinSpeed;
    /// <summary>
    /// Pitch rate in degrees per second for climbing and diving, derived from Handling in Start.
    /// </summary>
    [NonSerialized] public static float UpDownSpeed;
    /// <summary>
    /// Multiplier on the yaw rate; Rolling sets it to 1.5 times Dexterity while any AirPlane
    /// animation plays and back to 1 otherwise.
    /// </summary>
    [NonSerialized] public static float RollingSpeed = 1;
    /// <summary>
    /// Chooses the tilt and touch branch over the stick branch in Move and HalfFlip; Start clears
    /// it on desktop, on console, or when the device reports no accelerometer.
    /// </summary>
    [NonSerialized] public static bool IsAccelerometer = true;
    /// <summary>
    /// Scales accelerometer readings in Move, both when clamping the horizontal tilt and when
    /// setting the turn and pitch rates.
    /// </summary>
    [NonSerialized] public static float AccSensitivity = 4;
    /// <summary>
    /// Added to acceleration.y so that a device held at y = -0.5 reads as level; tilting past that
    /// point in either direction climbs or dives.
    /// </summary>
    [NonSerialized] public static float AccUpDownAngle = 0.5f;
    /// <summary>
    /// Frame counter that LateUpdate increments and ShootBullets resets, so bullet impacts are
    /// applied at most once every GatlingGunBuy.FireRate frames.
    /// </summary>
    [NonSerialized] public static int FireRate;
    private GameObject ThePlayer;
    private GameObject AirPlane;
    private GameObject BarrelRoll;
    /// <summary>
    /// Rate factor for every Slerp of this transform toward a marker rotation; Start sets it to
    /// 2.5.
    /// </summary>
    [NonSerialized] public static float TiltMultiplier;
    private GameObject Tilt;
    /// <summary>
    /// The rotations of these marker objects are the targets this transform eases toward for right
    /// and left bank, dive, climb, level flight and the two vertical-wing poses.
    /// </summary>
    private GameObject Right;
    private GameObject Left;
    private GameObject Down;
    private GameObject Up;
    private GameObject Steady;
    private GameObject VerticalRight;
    private GameObject VerticalLeft;
    /// <summary>
    /// True for the duration of the Stealth coroutine; while true, Controls scrolls the texture of
    /// the StealthElectric objects.
    /// </summary>
    [NonSerialized] public static bool IsStealth;
    private PlaneTexture PlaneTextureRef;
    /// <summary>
    /// Stealth puts element 1 on AirPlane's renderer and restores element 0 afterwards, so the
    /// array needs at least two entries.
    /// </summary>
    public Material[] StealthMat;
    /// <summary>
    /// Prefab instantiated twice per missile shot, once at each launch point.
    /// </summary>
    public GameObject Missiles;
    /// <summary>
    /// Pooled from the "Projectiles" pool at each bullet impact point.
    /// </summary>
    public GameObject BulletImpact;
    /// <summary>
    /// ImpactExplosion1 and ImpactExplosion2 are both instantiated at the impact point when a
    /// vehicle is first set on fire.
    /// </summary>
    public GameObject ImpactExplosion1;
    public GameObject ImpactExplosion2;
    private GameObject LeftMissile;
    private GameObject RightMissile;
    private GameObject MissileLaunch;
    private GameObject Bullets;
    /// <summary>
    /// When true, missiles fire without spending capacity and the counter text is left empty.
    /// </summary>
    [NonSerialized] public static bool InfiniteAmmo = default(System.Boolean);
    private ParticleSystem LeftFire;
    private ParticleSystem RightFire;
    private GameObject GatlingShot;
    /// <summary>
    /// Tap counters for the double-tap roll in Rolling; pressing one bumper clears the other side's
    /// counter, so alternating bumpers never rolls.
    /// </summary>
    private int LeftDoubleTap;
    private int RightDoubleTap;
    private GameObject IntroAnimation;
    private GameObject EndtroAnimation;
    /// <summary>
    /// Set while a touch half flip is held and cleared when that touch ends or is cancelled; while
    /// set, the accelerometer bank and the level-flight easing in Move are suppressed.
    /// </summary>
    private bool VerticalWings;
    /// <summary>
    /// Set by any touch that begins; HalfFlip ignores touches until this is set.
    /// </summary>
    private bool FirstTouch;
    private int DoubleTap;
    /// <summary>
    /// Swaps which stick or tilt direction climbs and which dives, in both input branches of Move.
    /// </summary>
    [NonSerialized] public static bool InvertY;
    
    /// <summary>
    /// Caches scene objects by exact name or tag. LeftBullets, RightBullets and the AirPlane tag
    /// must resolve in the loaded scene, because GetComponent is called straight on what Find
    /// returns, and a null result would throw there.
    /// </summary>
    public virtual void Awake()
    {
        Tilt = GameObject.FindWithTag("Tilt");
        Right = GameObject.Find("Right");
        Left = GameObject.Find("Left");
        Down = GameObject.Find("Down");
        Up = GameObject.Find("Up");
        Steady = GameObject.Find("Steady");
        VerticalRight = GameObject.Find("VerticalRight");
        VerticalLeft = GameObject.Find("VerticalLeft");
        LeftMissile = GameObject.Find("LeftMissile");
        RightMissile = GameObject.Find("RightMissile");
        MissileLaunch = GameObject.Find("MissileLaunch");
        Bullets = GameObject.Find("Bullets");
        LeftFire = (ParticleSystem)GameObject.Find("LeftBullets").GetComponent(typeof(ParticleSystem));
        RightFire = (ParticleSystem)GameObject.Find("RightBullets").GetComponent(typeof(ParticleSystem));
        GatlingShot = GameObject.Find("GatlingShot");
        BarrelRoll = GameObject.Find("BarrelRoll");
        ThePlayer = GameObject.FindWithTag("ThePlayer");
        this.AirPlane = GameObject.FindWithTag("AirPlane");
        PlaneTextureRef = (PlaneTexture)GameObject.FindWithTag("AirPlane").GetComponent(typeof(PlaneTexture));
        IntroAnimation = GameObject.Find("IntroAnimation");
        EndtroAnimation = GameObject.Find("EndingAnimation");
    }
    
    /// <summary>
    /// Runs as a coroutine so that the skill buttons are hidden only after the first end-of-frame
    /// wait.
    /// </summary>
    public virtual IEnumerator Start()
    {
        bool isTrue = true;
        // Level 13 uses a higher handling base (30 instead of 25) and a steeper climb factor (1.35
        // instead of 0.8). For example, with all upgrades and Agility at 1, UpDownSpeed is 30 *
        // 1.35 = 40.5 there, against 25 * 0.8 = 20 elsewhere.
        if (Application.loadedLevel == 13)
        {
            WorldControls = true;
            TopSpeed = 180 * TopSpeedBuy.TopSpeedUpgrade;
            Acceleration = 20 * AccelerationBuy.AccelerationUpgrade;
            Handling = 30 * HandlingBuy.HandlingUpgrade * SkillPoints.Agility;
            RegularSpeed = 120;
            MinSpeed = RegularSpeed;
            UpDownSpeed = Handling * 1.35F;
        }
        else
        {
            WorldControls = false;
            TopSpeed = 180 * TopSpeedBuy.TopSpeedUpgrade;
            Acceleration = 20 * AccelerationBuy.AccelerationUpgrade;
            Handling = 25 * HandlingBuy.HandlingUpgrade * SkillPoints.Agility;
            RegularSpeed = 120;
            MinSpeed = RegularSpeed;
            UpDownSpeed = Handling * 0.8F;
        }
        // With limited ammo, MissileLevels first resets MaxCapacity from the purchased missile
        // level, so each scene start refills missiles before the counter is drawn.
        if (InfiniteAmmo == isTrue)
            GameObject.Find("MissileLeft").guiText.text = string.Empty;
        else
        {
            MissileLevels();
            GameObject.Find("MissileLeft").guiText.text = "X" + MissileBuy.MaxCapacity.ToString();
        }
        // These values are static, so Start must reset them; otherwise stealth or the intro and
        // ending state would carry over from a previous scene.
        TiltMultiplier = 2.5F;
        Intro = true;
        Ending = false;
        IsStealth = false;
        bool hasAccelerometer = SystemInfo.supportsAccelerometer;
        // Desktop and console always switch to stick input. On other platforms the flag is cleared
        // only when no accelerometer exists; otherwise it keeps its current value, which starts as
        // true.
        if (Splash.IsDesktop
            || Splash.IsConsole)
            IsAccelerometer = false;
        else
        {
            if (!hasAccelerometer)
                IsAccelerometer = false;
        }
        // Waiting to the end of the first frame before the Find calls below lets the buttons exist
        // and be rendered before they are hidden.
        yield return new WaitForEndOfFrame();
        // A locked skill's button renderer is hidden. Controls treats a hidden renderer as
        // unavailable, so the skill cannot be triggered.
        if (!SkillPoints.UnlockEagleEye)
            GameObject.Find("EagleTouchButton/Button").renderer.enabled = false;
        if (!SkillPoints.UnlockStealth)
            GameObject.Find("StealthTouchButton/Button").renderer.enabled = false;
    }
    
    /// <summary>
    /// The intro and ending pins run after the control step in the same frame, so they override any
    /// movement Controls applied.
    /// </summary>
    public virtual void Update()
    {
        if (!Intro
            && !Ending)
        {
            // A non-kinematic player rigidbody, or an open pause menu, halts flight input and
            // stops the guns each frame instead.
            if (ThePlayer.rigidbody.isKinematic
                && !PauseMenuController.IsPauseMenu)
            {
                this.Controls();
                AlignToNormals();
            }
            else
                StopShooting();
        }
        if (Intro)
        {
            ThePlayer.transform.position = IntroAnimation.transform.position;
            ThePlayer.transform.rotation = IntroAnimation.transform.rotation;
        }
        if (Ending)
        {
            ThePlayer.transform.position = EndtroAnimation.transform.position;
            ThePlayer.transform.rotation = EndtroAnimation.transform.rotation;
            this.AirPlane.transform.position = EndtroAnimation.transform.position;
            this.AirPlane.transform.rotation = EndtroAnimation.transform.rotation;
            StopShooting();
        }
    }
    
    /// <summary>
    /// LateUpdate runs after Update, so the FireRate counter advances once per rendered frame,
    /// whatever ShootBullets did that frame.
    /// </summary>
    public virtual void LateUpdate()
    {++FireRate;}
    
    /// <summary>
    /// Runs Move, HalfFlip, a new Rolling coroutine and Accelerate every frame, in that order, then
    /// handles the skills and weapons.
    /// </summary>
    public virtual void Controls()
    {
        bool isTrue = true;
        InControl.InputDevice device = InControl.InputManager.ActiveDevice;
        Move();
        HalfFlip();
        StartCoroutine(Rolling());
        Accelerate();
        if (SkillPoints.UnlockStealth == isTrue)
        {
            // The stealth button counts as available only while its renderer is visible. Stealth
            // hides that renderer as soon as it begins, so the skill cannot retrigger while it is
            // hidden.
            if (GameObject.Find("StealthTouchButton/Button").renderer.enabled
            && device.DPadRight.WasPressed)
                StartCoroutine(Stealth());
            // Adds 0.02 to the vertical texture offset of every StealthElectric object each frame,
            // so the scroll rate depends on frame rate.
            if (IsStealth)
            {
                GameObject[] electrics = GameObject.FindGameObjectsWithTag("StealthElectric");
                for (int i = 0; i < electrics.Length; ++i)
                {
                    Vector2 offset = electrics[i].renderer.material.mainTextureOffset;
                    offset.y += 0.02F;
                    electrics[i].renderer.material.mainTextureOffset = offset;
                }
            }
        }
        if (SkillPoints.UnlockEagleEye == isTrue)
        {
            // Pressing Action4 drops timeScale to 0.4. While timeScale stays below 1, a new
            // EagleEye coroutine starts every frame, and each one ends with a small step of
            // timeScale back toward 1.
            if (GameObject.Find("EagleTouchButton/Button").renderer.enabled
            && device.Action4.WasPressed)
                Time.timeScale = 0.4F;
            if (Time.timeScale < 1)
                StartCoroutine(EagleEye());
        }
        // The exact 0.4 test matches only the value set just above; once EagleEye steps timeScale
        // away from it, the pitch-fade branch below applies instead.
        if (Time.timeScale == 0.4F)
        {
            GameObject[] sounds = GameObject.FindGameObjectsWithTag("2DSoundFX");
            for (int j = 0; j < sounds.Length; ++j)
                sounds[j].audio.pitch = 0.6F;
            ThePlayer.audio.pitch = 0.6F;
        }
        // Between 0.4 and 1, every 2D sound and the engine pitch ease from 0.6 back to 1 at 0.5
        // per second, which takes about 0.8 seconds.
        if (Time.timeScale > 0.4F
        && Time.timeScale < 1)
        {
            GameObject[] fadingSounds = GameObject.FindGameObjectsWithTag("2DSoundFX");
            for (int k = 0; k < fadingSounds.Length; ++k)
                fadingSounds[k].audio.pitch = Mathf.MoveTowards(fadingSounds[k].audio.pitch, 1, Time.deltaTime * 0.5F);
            ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.5F);
        }
        // Each Action2 press fires one missile pair. While Action1 is held, a ShootBullets
        // coroutine starts every frame, and releasing Action1 stops the gun particles and sound.
        if (device.Action2.WasPressed)
            ShootMissiles();
        if (device.Action1 == true)
            StartCoroutine(ShootBullets());
        if (device.Action1.WasReleased)
            StopShooting();
    }
    
    /// <summary>
    /// The forward translation runs every call whatever the input, so the plane never stops. The
    /// remaining steps only rotate the player (heading and pitch) and this transform (the visible
    /// bank).
    /// </summary>
    public virtual void Move()
    {
        bool isTrue = true;
        InControl.InputDevice device = InControl.InputManager.ActiveDevice;
        ThePlayer.transform.Translate(Vector3.forward * Time.deltaTime * RegularSpeed);
        if (!IsAccelerometer)
        {
            // The stick magnitude scales both the yaw rate and the bank easing. Example: Handling
            // 25, RollingSpeed 1 and stick 0.5 give a yaw of 12.5 degrees per second.
            float stickX = Mathf.Abs(device.LeftStickX.Value);
            if (device.LeftStickX.Value > 0)
            {
                ThePlayer.transform.Rotate(Vector3.up * Time.deltaTime * Handling * RollingSpeed * stickX);
                // With half flip unlocked, holding the bumper on the same side skips the bank, so
                // this Slerp does not pull against HalfFlip's vertical-wing pose.
                if (SkillPoints.UnlockHalfFlip == isTrue)
                {
                    if (!device.RightBumper)
                        transform.rotation = Quaternion.Slerp(transform.rotation, Right.transform.rotation, Time.deltaTime * TiltMultiplier * stickX);
                }
                else
                    transform.rotation = Quaternion.Slerp(transform.rotation, Right.transform.rotation, Time.deltaTime * TiltMultiplier * stickX);
            }
            if (device.LeftStickX.Value < 0)
            {
                ThePlayer.transform.Rotate(-Vector3.up * Time.deltaTime * Handling * RollingSpeed * stickX);
                if (SkillPoints.UnlockHalfFlip == isTrue)
                {
                    if (!device.LeftBumper)
                        transform.rotation = Quaternion.Slerp(transform.rotation, Left.transform.rotation, Time.deltaTime * TiltMultiplier * stickX);
                }
                else
                    transform.rotation = Quaternion.Slerp(transform.rotation, Left.transform.rotation, Time.deltaTime * TiltMultiplier * stickX);
            }
            float stickY = Mathf.Abs(device.LeftStickY.Value);
            // Without inversion, a positive stick Y rotates about +x, which pitches the nose down
            // (a dive) and sets the camera height to 3. A negative stick Y climbs, unless
            // TopHeight.PlayerInTopZone blocks it, and sets the height to 1.
            if (!InvertY)
            {
                if (device.LeftStickY.Value > 0)
                {
                    SmoothFollow.height = 3;
                    ThePlayer.transform.Rotate(-Vector3.left * Time.deltaTime * UpDownSpeed * stickY);
                    transform.rotation = Quaternion.Slerp(transform.rotation, Down.transform.rotation, Time.deltaTime * TiltMultiplier * stickY);
                }
                if (device.LeftStickY.Value < 0)
                {
                    SmoothFollow.height = 1;
                    if (!TopHeight.PlayerInTopZone)
                    {
                        ThePlayer.transform.Rotate(Vector3.left * Time.deltaTime * UpDownSpeed * stickY);
                        transform.rotation = Quaternion.Slerp(transform.rotation, Up.transform.rotation, Time.deltaTime * TiltMultiplier * stickY);
                    }
                }
            }
            else
            {
                if (device.LeftStickY.Value < 0)
                {
                    SmoothFollow.height = 3;
                    ThePlayer.transform.Rotate(-Vector3.left * Time.deltaTime * UpDownSpeed * stickY);
                    transform.rotation = Quaternion.Slerp(transform.rotation, Down.transform.rotation, Time.deltaTime * TiltMultiplier * stickY);
                }
                if (device.LeftStickY.Value > 0)
                {
                    SmoothFollow.height = 1;
                    if (!TopHeight.PlayerInTopZone)
                    {
                        ThePlayer.transform.Rotate(Vector3.left * Time.deltaTime * UpDownSpeed * stickY);
                        transform.rotation = Quaternion.Slerp(transform.rotation, Up.transform.rotation, Time.deltaTime * TiltMultiplier * stickY);
                    }
                }
            }
            // The bank eases back to Steady and the camera height returns to 2 only when no
            // AirPlane animation is playing and none of the listed controls is active. Left stick
            // X is not among the listed controls.
            if (SkillPoints.UnlockHalfFlip == isTrue)
            {
                if (!AirPlane.animation.isPlaying
                    && !device.LeftBumper
                    && !device.RightBumper
                    && !device.LeftStickY
                    && !device.RightStickX)
                {
                    transform.rotation = Quaternion.Slerp(transform.rotation, Steady.transform.rotation, Time.deltaTime * TiltMultiplier);
                    SmoothFollow.height = 2;
                    if (WorldControls)
                    {
                        // MoveTowardsAngle takes the short way round 0/360. Example: z = 350 with
                        // deltaTime 0.02 moves by up to 8 degrees, to 358.
                        float angleZ = Mathf.MoveTowardsAngle(ThePlayer.transform.localEulerAngles.z, 0F, Time.deltaTime * 400);
                        Vector3 euler = ThePlayer.transform.localEulerAngles;
                        euler.z = angleZ;
                        ThePlayer.transform.localEulerAngles = euler;
                    }
                }
            }
            else
            {
                if (!AirPlane.animation.isPlaying
                    && !device.LeftStickY
                    && !device.RightStickX)
                {
                    transform.rotation = Quaternion.Slerp(transform.rotation, Steady.transform.rotation, Time.deltaTime * TiltMultiplier);
                    SmoothFollow.height = 2;
                    if (WorldControls)
                    {
                        float angleZ = Mathf.MoveTowardsAngle(ThePlayer.transform.localEulerAngles.z, 0F, Time.deltaTime * 400);
                        Vector3 euler = ThePlayer.transform.localEulerAngles;
                        euler.z = angleZ;
                        ThePlayer.transform.localEulerAngles = euler;
                    }
                }
            }
        }
        else
        {
            // The horizontal tilt is clamped to 1 after scaling. Example: x = 0.1 with
            // AccSensitivity 4 gives tiltX 0.4, and the turn factor tiltX * 4 * 0.25 = 0.4; x =
            // 0.3 gives 1.2, clamped to 1.
            float accX = Mathf.Abs(Input.acceleration.x);
            float tiltX = Mathf.Min(accX * AccSensitivity, 1F);
            if (Input.acceleration.x > 0)
            {
                ThePlayer.transform.Rotate(Vector3.up * Time.deltaTime * Handling * RollingSpeed * tiltX * AccSensitivity * 0.25F);
                if (SkillPoints.UnlockHalfFlip == isTrue)
                {
                    // While a touch half flip holds VerticalWings, the accelerometer bank does not
                    // override the vertical pose.
                    if (!VerticalWings)
                        transform.rotation = Quaternion.Slerp(transform.rotation, Right.transform.rotation, Time.deltaTime * TiltMultiplier * tiltX * 2);
                }
                else
                    transform.rotation = Quaternion.Slerp(transform.rotation, Right.transform.rotation, Time.deltaTime * TiltMultiplier * tiltX * 2);
            }
            if (Input.acceleration.x < 0)
            {
                ThePlayer.transform.Rotate(-Vector3.up * Time.deltaTime * Handling * RollingSpeed * tiltX * AccSensitivity * 0.25F);
                if (SkillPoints.UnlockHalfFlip == isTrue)
                {
                    if (!VerticalWings)
                        transform.rotation = Quaternion.Slerp(transform.rotation, Left.transform.rotation, Time.deltaTime * TiltMultiplier * tiltX * 2);
                }
                else
                    transform.rotation = Quaternion.Slerp(transform.rotation, Left.transform.rotation, Time.deltaTime * TiltMultiplier * tiltX * 2);
            }
            // tiltY keeps its sign, and that sign sets the pitch direction in the Rotate calls
            // below. Example: y = -0.3 gives accY = 0.2; rotating about Vector3.left by -0.2 * 4 *
            // 0.5 * UpDownSpeed degrees per second tips the nose down.
            float accY = Input.acceleration.y + AccUpDownAngle;
            float tiltY = Mathf.Min(accY, 1F);
            if (!InvertY)
            {
                if (Input.acceleration.y > -AccUpDownAngle)
                {
                    SmoothFollow.height = 3;
                    ThePlayer.transform.Rotate(Vector3.left * Time.deltaTime * UpDownSpeed * -tiltY * AccSensitivity * 0.5F);
                    transform.rotation = Quaternion.Slerp(transform.rotation, Down.transform.rotation, Time.deltaTime * TiltMultiplier * tiltY * 2);
                }
                // Below the neutral point tiltY is negative, so -tiltY turns the same Rotate into
                // a climb.
                if (Input.acceleration.y < -AccUpDownAngle)
                {
                    SmoothFollow.height = 1;
                    if (!TopHeight.PlayerInTopZone)
                    {
                        ThePlayer.transform.Rotate(Vector3.left * Time.deltaTime * UpDownSpeed * -tiltY * AccSensitivity * 0.5F);
                        transform.rotation = Quaternion.Slerp(transform.rotation, Up.transform.rotation, Time.deltaTime * TiltMultiplier * tiltY * 2);
                    }
                }
            }
            else
            {
                if (Input.acceleration.y < -AccUpDownAngle)
                {
                    SmoothFollow.height = 3;
                    ThePlayer.transform.Rotate(Vector3.left * Time.deltaTime * UpDownSpeed * tiltY * AccSensitivity * 0.5F);
                    transform.rotation = Quaternion.Slerp(transform.rotation, Down.transform.rotation, Time.deltaTime * TiltMultiplier * tiltY * 2);
                }
                if (Input.acceleration.y > -AccUpDownAngle)
                {
                    SmoothFollow.height = 1;
                    if (!TopHeight.PlayerInTopZone)
                    {
                        ThePlayer.transform.Rotate(Vector3.left * Time.deltaTime * UpDownSpeed * tiltY * AccSensitivity * 0.5F);
                        transform.rotation = Quaternion.Slerp(transform.rotation, Up.transform.rotation, Time.deltaTime * TiltMultiplier * tiltY * 2);
                    }
                }
            }
            // Level-flight easing here uses a dead zone of 0.2 on acceleration.x instead of stick
            // state, and is skipped while a roll animation plays or VerticalWings is set.
            if (!AirPlane.animation.isPlaying
                && !VerticalWings)
                if (Input.acceleration.x > -0.2F
                    && Input.acceleration.x < 0.2F)
                {
                    transform.rotation = Quaternion.Slerp(transform.rotation, Steady.transform.rotation, Time.deltaTime * TiltMultiplier);
                    SmoothFollow.height = 2;
                    if (WorldControls)
                    {
                        float angleZ = Mathf.MoveTowardsAngle(ThePlayer.transform.localEulerAngles.z, 0F, Time.deltaTime * 400);
                        Vector3 euler = ThePlayer.transform.localEulerAngles;
                        euler.z = angleZ;
                        ThePlayer.transform.localEulerAngles = euler;
                    }
                }
        }
    }
    
    /// <summary>
    /// Eases this transform toward a vertical-wing pose: on a gamepad from a bumper or a right
    /// stick pushed past 0.5, on touch devices from where the touches fall on screen.
    /// </summary>
    public virtual void HalfFlip()
    {
        bool isTrue = true;
        InControl.InputDevice device = InControl.InputManager.ActiveDevice;
        if (!IsAccelerometer)
        {
            // The right pose is refused while the LeftRoll animation is enabled, and the left pose
            // while RightRoll is, so a half flip does not fight a roll in the other direction.
            if (device.RightBumper
            || device.RightStickX.Value > 0.5F)
                if (SkillPoints.UnlockHalfFlip == isTrue
                && !AirPlane.animation["LeftRoll"].enabled)
                    transform.rotation = Quaternion.Slerp(transform.rotation, VerticalRight.transform.rotation, Time.deltaTime * TiltMultiplier);
            if (device.LeftBumper
            || device.RightStickX.Value < -0.5F)
                if (SkillPoints.UnlockHalfFlip == isTrue
                && !AirPlane.animation["RightRoll"].enabled)
                    transform.rotation = Quaternion.Slerp(transform.rotation, VerticalLeft.transform.rotation, Time.deltaTime * TiltMultiplier);
        }
        else
        {
            Touch[] touches = Input.touches;
            for (int i = 0; i < touches.Length; ++i)
            {
                if (touches[i].phase == TouchPhase.Began)
                    FirstTouch = true;
                if (SkillPoints.UnlockHalfFlip == isTrue
                && FirstTouch == isTrue)
                {
                    // Touch coordinates start at the bottom left, so this matches the right half
                    // above the bottom quarter. Integer division means a touch exactly on the
                    // centre column matches neither side.
                    if (touches[i].position.x
                    > (Screen.width / 2))
                        if (touches[i].position.y
                        > (Screen.height / 4))
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, VerticalRight.transform.rotation, Time.deltaTime * TiltMultiplier);
                            VerticalWings = true;
                        }
                    if (touches[i].position.x
                    < (Screen.width / 2))
                        if (touches[i].position.y
                        > (Screen.height / 4))
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, VerticalLeft.transform.rotation, Time.deltaTime * TiltMultiplier);
                            VerticalWings = true;
                        }
                    // A touch ending or being cancelled clears VerticalWings, which hands the bank
                    // back to the accelerometer in Move.
                    if (touches[i].phase == TouchPhase.Ended
                    || touches[i].phase == TouchPhase.Canceled)
                        VerticalWings = false;
                }
            }
        }
    }
    
    /// <summary>
    /// Controls starts a new Rolling coroutine every frame. An instance that sees the first tap
    /// waits 0.3 seconds and then clears the counter, so a second press inside that window rolls.
    /// Example: presses at t = 0 and t = 0.2 bring RightDoubleTap to 1 and then 2, which plays
    /// RightRoll and resets the counter.
    /// </summary>
    public virtual IEnumerator Rolling()
    {
        bool isTrue = true;
        InControl.InputDevice inputDevice = InControl.InputManager.ActiveDevice;
        if (SkillPoints.UnlockRolling == isTrue)
        {
            if (inputDevice.RightBumper.WasPressed)
            {
                if (AirPlane.animation.isPlaying == false)
                {
                    ++RightDoubleTap;
                    if (RightDoubleTap >= 2)
                    {
                        AirPlane.animation.Play("RightRoll");
                        BarrelRoll.audio.Play();
                        RightDoubleTap = 0;
                    }
                }
                if (RightDoubleTap >= 1)
                {
                    yield return new WaitForSeconds(0.3F);
                    RightDoubleTap = 0;
                }
                LeftDoubleTap = 0;
            }
            if (inputDevice.LeftBumper.WasPressed)
            {
                if (AirPlane.animation.isPlaying == false)
                {
                    ++LeftDoubleTap;
                    if (LeftDoubleTap >= 2)
                    {
                        AirPlane.animation.Play("LeftRoll");
                        BarrelRoll.audio.Play();
                        LeftDoubleTap = 0;
                    }
                }
                if (LeftDoubleTap >= 1)
                {
                    yield return new WaitForSeconds(0.3F);
                    LeftDoubleTap = 0;
                }
                RightDoubleTap = 0;
            }
            // Triggers roll at once, with no double tap, when no AirPlane animation is playing.
            if (inputDevice.RightTrigger.WasPressed
            && AirPlane.animation.isPlaying == false)
            {
                AirPlane.animation.Play("RightRoll");
                BarrelRoll.audio.Play();
            }
            if (inputDevice.LeftTrigger.WasPressed
            && AirPlane.animation.isPlaying == false)
            {
                AirPlane.animation.Play("LeftRoll");
                BarrelRoll.audio.Play();
            }
            // A touch moving more than 30 pixels horizontally in one frame counts as a swipe and
            // rolls toward that side.
            Touch[] touches = Input.touches;
            for (int i = 0; i < touches.Length; ++i)
                if (touches[i].phase == TouchPhase.Moved)
                {
                    Vector2 amountToMove = touches[i].deltaPosition;
                    if (AirPlane.animation.isPlaying == false)
                    {
                        if (amountToMove.x
                        > 30)
                        {
                            AirPlane.animation.Play("RightRoll");
                            BarrelRoll.audio.Play();
                        }
                        if (amountToMove.x
                        < -30)
                        {
                            AirPlane.animation.Play("LeftRoll");
                            BarrelRoll.audio.Play();
                        }
                    }
                }
            // Raising RollingSpeed while an animation plays speeds up yaw during a roll. Without
            // UnlockRolling this block is skipped, so RollingSpeed keeps its last value.
            if (AirPlane.animation.isPlaying)
                RollingSpeed = 1.5F * SkillPoints.Dexterity;
            else
                RollingSpeed = 1;
        }
    }
    
    /// <summary>
    /// While Action3 is held or the right stick is pushed up, speed climbs toward TopSpeed.
    /// Example: Acceleration 20 takes 120 to 180 in 3 seconds. Otherwise speed eases back down to
    /// MinSpeed.
    /// </summary>
    public virtual void Accelerate()
    {
        InControl.InputDevice device = InControl.InputManager.ActiveDevice;
        if (device.Action3
        || device.RightStickY.Value > 0)
        {
            RegularSpeed = Mathf.MoveTowards(RegularSpeed, TopSpeed, Time.deltaTime * Acceleration);
            // Engine pitch targets depend on the selected plane index: 1.25, 3 or 1.4 under
            // throttle, each returning to 1 on release at its own rate. Indices not listed keep
            // their current pitch.
            if (InstPlayer.SelectedPlane == 0
            || InstPlayer.SelectedPlane == 1
            || InstPlayer.SelectedPlane == 11
            || InstPlayer.SelectedPlane == 12
            || InstPlayer.SelectedPlane == 14)
                ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1.25F, Time.deltaTime * 0.1F);
            if (InstPlayer.SelectedPlane == 5
            || InstPlayer.SelectedPlane == 7
            || InstPlayer.SelectedPlane == 13)
                ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 3, Time.deltaTime * 0.6F);
            if (InstPlayer.SelectedPlane == 2
            || InstPlayer.SelectedPlane == 3
            || InstPlayer.SelectedPlane == 4
            || InstPlayer.SelectedPlane == 6
            || InstPlayer.SelectedPlane == 8
            || InstPlayer.SelectedPlane == 9
            || InstPlayer.SelectedPlane == 10
            || InstPlayer.SelectedPlane == 15)
                ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1.4F, Time.deltaTime * 0.1F);
            // Under throttle, each Reactor emitter's local z velocity is set to -1.1; it returns
            // to -1 when idle.
            GameObject[] reactors = GameObject.FindGameObjectsWithTag("Reactor");
            for (int i = 0; i < reactors.Length; ++i)
            {
                Vector3 velocity = reactors[i].particleEmitter.localVelocity;
                velocity.z = -1.1F;
                reactors[i].particleEmitter.localVelocity = velocity;
            }
        }
        else
            if (!device.Action3
            || device.RightStickY.Value < 0)
        {
            RegularSpeed = Mathf.MoveTowards(RegularSpeed, MinSpeed, Time.deltaTime * Acceleration);
            if (InstPlayer.SelectedPlane == 0
            || InstPlayer.SelectedPlane == 1
            || InstPlayer.SelectedPlane == 11
            || InstPlayer.SelectedPlane == 12
            || InstPlayer.SelectedPlane == 14)
                ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.1F);
            if (InstPlayer.SelectedPlane == 5
            || InstPlayer.SelectedPlane == 7
            || InstPlayer.SelectedPlane == 13)
                ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.6F);
            if (InstPlayer.SelectedPlane == 2
            || InstPlayer.SelectedPlane == 3
            || InstPlayer.SelectedPlane == 4
            || InstPlayer.SelectedPlane == 6
            || InstPlayer.SelectedPlane == 8
            || InstPlayer.SelectedPlane == 9
            || InstPlayer.SelectedPlane == 10
            || InstPlayer.SelectedPlane == 15)
                ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.1F);
            GameObject[] idleReactors = GameObject.FindGameObjectsWithTag("Reactor");
            for (int j = 0; j < idleReactors.Length; ++j)
            {
                Vector3 velocity = idleReactors[j].particleEmitter.localVelocity;
                velocity.z = -1;
                idleReactors[j].particleEmitter.localVelocity = velocity;
            }
        }
    }
    
    /// <summary>
    /// Casts 180 units along the player's local right from its position, hitting only layer 8 (mask
    /// 256 is 1 &lt;&lt; 8). On a hit it eases the player toward the rotation that turns world left
    /// onto the surface normal, at a rate of RegularSpeed * 0.025 per second: 3 at 120, 4.5 at 180.
    /// </summary>
    public virtual void AlignToNormals()
    {
        int layerMask = 256;
        RaycastHit hit;
        if (Physics.Raycast(ThePlayer.transform.position, ThePlayer.transform.TransformDirection(Vector3.right), out hit, 180F, layerMask))
        {
            Quaternion targetRotation = Quaternion.FromToRotation(Vector3.left, hit.normal);
            float alignSpeed = RegularSpeed * 0.025F;
            ThePlayer.transform.rotation = Quaternion.Slerp(ThePlayer.transform.rotation, targetRotation, Time.deltaTime * alignSpeed);
        }
    }
    
    /// <summary>
    /// Shows the electric effect objects first, then waits 0.2 seconds before swapping AirPlane to
    /// the stealth material and letting PlaneTexture refresh its colour. After 5 * StealthTime
    /// seconds of scaled time (10 with StealthTime 2) it reverses these steps and clears IsStealth.
    /// </summary>
    public virtual IEnumerator Stealth()
    {
        GameObject.Find("StealthTouchButton/Button").renderer.enabled = false;
        IsStealth = true;
        GameObject[] electrics = GameObject.FindGameObjectsWithTag("StealthElectric");
        for (int i = 0; i < electrics.Length; ++i)
            electrics[i].renderer.enabled = true;
        yield return new WaitForSeconds(0.2F);
        AirPlane.renderer.material = StealthMat[1];
        PlaneTextureRef.PlaneColor();
        // WaitForSeconds counts scaled time, so an Eagle Eye slowdown to 0.4 stretches stealth to
        // 2.5 times as long in real time.
        yield return new WaitForSeconds((5 * SkillPoints.StealthTime));
        GameObject[] electricsOff = GameObject.FindGameObjectsWithTag("StealthElectric");
        for (int j = 0; j < electricsOff.Length; ++j)
            electricsOff[j].renderer.enabled = false;
        AirPlane.renderer.material = StealthMat[0];
        PlaneTextureRef.PlaneColor();
        IsStealth = false;
    }
    
    /// <summary>
    /// Hides the button, waits 2 * EagleEyeTime seconds of scaled time (5 real seconds at 0.4 when
    /// EagleEyeTime is 1), then takes one MoveTowards step of timeScale toward 1. The instances
    /// Controls keeps starting each finish in later frames, supplying the steps that follow.
    /// </summary>
    public virtual IEnumerator EagleEye()
    {
        GameObject.Find("EagleTouchButton/Button").renderer.enabled = false;
        yield return new WaitForSeconds((2 * SkillPoints.EagleEyeTime));
        Time.timeScale = Mathf.MoveTowards(Time.timeScale, 1F, Time.deltaTime * 0.5F);
    }
    
    /// <summary>
    /// Each call spawns two missiles, one at each launch point, and spends one unit of capacity for
    /// the pair. With limited ammo and zero capacity it does nothing, with no sound and no text
    /// update.
    /// </summary>
    public virtual void ShootMissiles()
    {
        bool isTrue = true;
        if (InfiniteAmmo == isTrue)
        {
            MissileLaunch.audio.Play();
            UnityEngine.Object.Instantiate(Missiles, LeftMissile.transform.position, LeftMissile.transform.rotation);
            UnityEngine.Object.Instantiate(Missiles, RightMissile.transform.position, RightMissile.transform.rotation);
            GameObject.Find("MissileLeft").guiText.text = string.Empty;
        }
        else
        {
            if (MissileBuy.MaxCapacity
            > 0)
            {
                MissileLaunch.audio.Play();
                UnityEngine.Object.Instantiate(Missiles, LeftMissile.transform.position, LeftMissile.transform.rotation);
                UnityEngine.Object.Instantiate(Missiles, RightMissile.transform.position, RightMissile.transform.rotation);
                MissileBuy.MaxCapacity -= 1;
                GameObject.Find("MissileLeft").guiText.text = "X" + MissileBuy.MaxCapacity.ToString();
            }
        }
    }
    
    /// <summary>
    /// A coroutine because the TransportCopter case must wait a frame before changing physics. The
    /// raycast reaches 1200 units and hits layers 9, 11 and 13 (masks 512, 2048 and 8192). Damage
    /// happens only on frames where FireRate has reached GatlingGunBuy.FireRate; for a value of 5,
    /// that is every fifth frame of continuous fire.
    /// </summary>
    public virtual IEnumerator ShootBullets()
    {
        RaycastHit hit;
        int layerMask9 = 512;
        int layerMask11 = 2048;
        int layerMask13 = 8192;
        int CombinedMask = layerMask9 | layerMask11 | layerMask13;
        if (Physics.Raycast(Bullets.transform.position, Bullets.transform.TransformDirection(Vector3.forward), out hit, 1200F, CombinedMask))
        {
            Vector3 ImpactPosition = hit.point;
            Quaternion ImpactRotation = Quaternion.FromToRotation(Vector3.up, hit.normal);
            if (FireRate >= GatlingGunBuy.FireRate)
            {
                FireRate = 0;
                PathologicalGames.PoolManager.Pools["Projectiles"].Spawn(BulletImpact, ImpactPosition, ImpactRotation);
                // Only objects tagged Vehicule take damage. Spawned vehicles are matched by their
                // instance name, which includes the "(Clone)" suffix Unity adds to copies.
                if (hit.transform.gameObject.tag == "Vehicule")
                {
                    if (hit.transform.gameObject.name == "Van(Clone)")
                    {
                        ParticleSystem VanOnFire = (ParticleSystem)hit.transform.Find("Fire").GetComponent(typeof(ParticleSystem));
                        // The explosions, and the removal of the Radar child, happen only while
                        // that vehicle's fire is not yet playing; later hits just call Play again.
                        if (!VanOnFire.isPlaying)
                        {
                            UnityEngine.Object.Destroy(hit.transform.Find("Radar").gameObject);
                            UnityEngine.Object.Instantiate(ImpactExplosion1, ImpactPosition, ImpactRotation);
                            UnityEngine.Object.Instantiate(ImpactExplosion2, ImpactPosition, ImpactRotation);
                        }
                        VanOnFire.Play();
                    }
                    if (hit.transform.gameObject.name == "WreckCar(Clone)")
                    {
                        ParticleSystem WreckCarOnFire = (ParticleSystem)hit.transform.Find("Fire").GetComponent(typeof(ParticleSystem));
                        if (!WreckCarOnFire.isPlaying)
                        {
                            UnityEngine.Object.Destroy(hit.transform.Find("Radar").gameObject);
                            UnityEngine.Object.Instantiate(ImpactExplosion1, ImpactPosition, ImpactRotation);
                            UnityEngine.Object.Instantiate(ImpactExplosion2, ImpactPosition, ImpactRotation);
                        }
                        WreckCarOnFire.Play();
                    }
                    if (hit.transform.gameObject.name == "Transporter(Clone)")
                    {
                        ParticleSystem TransporterOnFire = (ParticleSystem)hit.transform.Find("Fire").GetComponent(typeof(ParticleSystem));
                        if (!TransporterOnFire.isPlaying)
                        {
                            UnityEngine.Object.Destroy(hit.transform.Find("Radar").gameObject);
                            UnityEngine.Object.Instantiate(ImpactExplosion1, ImpactPosition, ImpactRotation);
                            UnityEngine.Object.Instantiate(ImpactExplosion2, ImpactPosition, ImpactRotation);
                        }
                        TransporterOnFire.Play();
                    }
                    if (hit.transform.gameObject.name == "GasTruck(Clone)")
                    {
                        ParticleSystem GasTruckOnFire = (ParticleSystem)hit.transform.Find("Fire").GetComponent(typeof(ParticleSystem));
                        if (!GasTruckOnFire.isPlaying)
                        {
                            UnityEngine.Object.Destroy(hit.transform.Find("Radar").gameObject);
                            UnityEngine.Object.Instantiate(ImpactExplosion1, ImpactPosition, ImpactRotation);
                            UnityEngine.Object.Instantiate(ImpactExplosion2, ImpactPosition, ImpactRotation);
                        }
                        GasTruckOnFire.Play();
                    }
                    if (hit.transform.gameObject.name == "ArmyTruck(Clone)")
                    {
                        ParticleSystem ArmyTruckOnFire = (ParticleSystem)hit.transform.Find("Fire").GetComponent(typeof(ParticleSystem));
                        if (!ArmyTruckOnFire.isPlaying)
                        {
                            UnityEngine.Object.Instantiate(ImpactExplosion1, ImpactPosition, ImpactRotation);
                            UnityEngine.Object.Instantiate(ImpactExplosion2, ImpactPosition, ImpactRotation);
                        }
                        ArmyTruckOnFire.Play();
                        // The army truck is handed to physics by clearing isKinematic, and its
                        // engine sound is muted; it has no Radar child to remove.
                        hit.transform.rigidbody.isKinematic = false;
                        hit.transform.Find("ArmyTruckSFX").audio.mute = true;
                    }
                    // Destroying the laser's Renderer ends this branch for later hits, since the
                    // test requires that component to still exist.
                    if (hit.transform.gameObject.name == "Tank(Clone)"
                    && hit.transform.Find("Canon/Laser").GetComponent(typeof(Renderer)))
                    {
                        UnityEngine.Object.Destroy((Renderer)hit.transform.Find("Canon/Laser").GetComponent(typeof(Renderer)));
                        UnityEngine.Object.Destroy((Collider)hit.transform.Find("Canon/Laser").GetComponent(typeof(Collider)));
                        ParticleSystem TankOnFire = (ParticleSystem)hit.transform.Find("Fire").GetComponent(typeof(ParticleSystem));
                        TankOnFire.Play();
                        UnityEngine.Object.Instantiate(ImpactExplosion1, ImpactPosition, ImpactRotation);
                        UnityEngine.Object.Instantiate(ImpactExplosion2, ImpactPosition, ImpactRotation);
                        hit.transform.Find("TankSFX").audio.mute = true;
                    }
                    // TransportCopter is matched by its plain name. After muting it and setting it
                    // on fire, the coroutine waits to the end of the frame before making its
                    // colliders solid, turning off kinematic mode and adding an explosion force of
                    // 100 (radius 5, upward modifier 3).
                    if (hit.transform.gameObject.name == "TransportCopter")
                    {
                        hit.transform.Find("PropellerBack").renderer.enabled = false;
                        hit.transform.Find("PropellerFront").renderer.enabled = false;
                        ParticleSystem TransportCopterOnFire = (ParticleSystem)hit.transform.Find("Fire").GetComponent(typeof(ParticleSystem));
                        if (!TransportCopterOnFire.isPlaying)
                        {
                            UnityEngine.Object.Instantiate(ImpactExplosion1, ImpactPosition, ImpactRotation);
                            UnityEngine.Object.Instantiate(ImpactExplosion2, ImpactPosition, ImpactRotation);
                        }
                        TransportCopterOnFire.Play();
                        hit.transform.Find("GoGoCopter").audio.mute = true;
                        yield return new WaitForEndOfFrame();
                        hit.transform.Find("Collider1").collider.isTrigger = false;
                        hit.transform.Find("Collider2").collider.isTrigger = false;
                        hit.transform.rigidbody.isKinematic = false;
                        hit.transform.rigidbody.AddExplosionForce(100F, hit.transform.position, 5F, 3F);
                    }
                    // Destroying Turret makes this branch apply once, because the Turret check
                    // fails on later hits.
                    if (hit.transform.gameObject.name == "TruckAnim"
                    && hit.transform.Find("Turret") != null)
                    {
                        hit.transform.animation.Stop();
                        UnityEngine.Object.Destroy(hit.transform.Find("Turret").gameObject);
                        ParticleSystem TruckDust = (ParticleSystem)hit.transform.Find("TireDust").GetComponent(typeof(ParticleSystem));
                        TruckDust.Stop();
                        ParticleSystem TruckOnFire = (ParticleSystem)hit.transform.Find("Fire").GetComponent(typeof(ParticleSystem));
                        TruckOnFire.Play();
                        UnityEngine.Object.Instantiate(ImpactExplosion1, ImpactPosition, ImpactRotation);
                        UnityEngine.Object.Instantiate(ImpactExplosion2, ImpactPosition, ImpactRotation);
                        hit.transform.Find("TruckSFX").audio.mute = true;
                    }
                    // The turret checked and destroyed here is a sibling under the hit object's
                    // parent, not one of its children.
                    if (hit.transform.gameObject.name == "Armored_Vehicule"
                    && hit.transform.parent.Find("Turret") != null)
                    {
                        UnityEngine.Object.Destroy(hit.transform.parent.Find("Turret").gameObject);
                        ParticleSystem Armored_VehiculeOnFire = (ParticleSystem)hit.transform.Find("Fire").GetComponent(typeof(ParticleSystem));
                        Armored_VehiculeOnFire.Play();
                        UnityEngine.Object.Instantiate(ImpactExplosion1, ImpactPosition, ImpactRotation);
                        UnityEngine.Object.Instantiate(ImpactExplosion2, ImpactPosition, ImpactRotation);
                        hit.transform.Find("Armored_VehiculeSFX").audio.mute = true;
                    }
                    // After any vehicle hit on a damage frame, the MissileTarget under the hit
                    // object's root is removed, either directly or under TruckAnim.
                    if (hit.transform.root.transform.Find("MissileTarget") != null)
                        UnityEngine.Object.Destroy(hit.transform.root.transform.Find("MissileTarget").gameObject);
                    if (hit.transform.root.transform.Find("TruckAnim/MissileTarget") != null)
                        UnityEngine.Object.Destroy(hit.transform.root.transform.Find("TruckAnim/MissileTarget").gameObject);
                }
            }
        }
        // The gun particles and sound start whenever either gun is idle, whether or not the ray
        // hit anything.
        if (!RightFire.isPlaying
        || !LeftFire.isPlaying)
        {
            LeftFire.Play();
            RightFire.Play();
            GatlingShot.audio.Play();
        }
    }
    
    /// <summary>
    /// Maps missile levels 1 to 4 to capacities 2, 4, 6 and 10. Any other level leaves MaxCapacity
    /// unchanged.
    /// </summary>
    public virtual void MissileLevels()
    {
        if (MissileBuy.MissileLevel == 1) MissileBuy.MaxCapacity = 2;
        if (MissileBuy.MissileLevel == 2) MissileBuy.MaxCapacity = 4;
        if (MissileBuy.MissileLevel == 3) MissileBuy.MaxCapacity = 6;
        if (MissileBuy.MissileLevel == 4) MissileBuy.MaxCapacity = 10;
    }
    
    /// <summary>
    /// Update can call this every frame; the isPlaying checks make repeated calls do nothing once
    /// the guns and sound are stopped.
    /// </summary>
    public virtual void StopShooting()
    {
        if (RightFire.isPlaying
        || LeftFire.isPlaying)
        {
            LeftFire.Stop();
            RightFire.Stop();
        }
        if (GatlingShot.audio.isPlaying)
            GatlingShot.audio.Stop();
    }
    
    public virtual void Main()
    {}
}
