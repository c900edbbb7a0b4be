using System;
using UnityEngine;

/// <summary>
/// The private fields here carry no SerializeField attribute, so Unity does not save them with the
/// scene. They are filled in at runtime by Awake, Start and Story rather than from the Inspector.
/// </summary>
[Serializable]
public class Dialog : MonoBehaviour
{
    /// <summary>
    /// One-based index of the line shown within the current stage. Start sets it to 1 and TheStory
    /// adds one on every click with no upper bound, so values past a stage's last case match
    /// nothing in Story.
    /// </summary>
    private int CurrentText;

    /// <summary>
    /// Stage whose script is shown and whose scene is loaded afterwards. Being static, it belongs
    /// to the type rather than to this component, so it keeps its value when scenes change; this
    /// class only reads it and never assigns it. Stages 1 to 30 each have a script and a scene. Any
    /// other value leaves the Dialog label untouched and never enables loading.
    /// </summary>
    [NonSerialized]
    public static int CurrentStage = 1;
    /// <summary>
    /// Portrait objects for the two speakers, looked up by name in Awake. Story reads and writes
    /// the colour of their GUITexture on every call, so both objects must exist and carry that
    /// component.
    /// </summary>
    private GameObject General;
    private GameObject Pilot;
    /// <summary>
    /// Object named Dialog whose GUIText receives each line of the script, replacing the previous
    /// line entirely.
    /// </summary>
    private GameObject DialogText;

    /// <summary>
    /// Set by each spoken case in Story and read at its end to choose which portrait is brightened.
    /// Cases that call ShowLoading leave it untouched, as do line numbers past the end, so the
    /// portraits keep the tint of the last spoken line. Before any assignment it is false, which
    /// highlights the Pilot.
    /// </summary>
    private bool IsGeneralSpeaking;

    /// <summary>
    /// Caches the three scene objects by name. Unity calls Awake before Start, so the fields are
    /// set when Start makes the first Story call. GameObject.Find searches only active objects and
    /// returns null when nothing matches, and the results are used later without a check.
    /// </summary>
    public virtual void Awake()
    {
        General = GameObject.Find("General");
        Pilot = GameObject.Find("Pilot");
        DialogText = GameObject.Find("Dialog");
    }

    /// <summary>
    /// Shows the opening line at once, without waiting for a click; every later line then needs one
    /// left-button release.
    /// </summary>
    public virtual void Start()
    {
        // Line numbering starts at 1 in every stage's switch, so this must match the first spoken
        // case. A value of 0 would match no case and show nothing until the first click.
        CurrentText = 1;
        Story(CurrentStage, CurrentText);
    }

    /// <summary>
    /// Runs once per frame: it first advances the dialogue on a click, then checks whether Story
    /// has enabled the Loading label. Because of this order, the click that reaches a stage's last
    /// case both enables the label and requests the scene load within the same Update call.
    /// </summary>
    public virtual void Update()
    {
        // GetKeyUp with Mouse0 is true only in the frame the left mouse button is released, so
        // holding the button down advances exactly one line.
        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            // Each release moves one line forward; there is no way back and no skip to the end.
            TheStory();
        }

        // Polls the Loading label every frame; within this class only ShowLoading enables it. The
        // object has to exist and be active in the scene, because Find runs on each frame and its
        // result is dereferenced directly. While the label stays enabled, this block runs again on
        // each Update and repeats the load call until the scene switch takes effect.
        if (GameObject.Find("Loading").guiText.enabled)
        {
            // Maps the stage to a scene build index. Every case loads one of indices 6 through 11
            // and, just before loading, writes the same number to RetryButton.RetryLevel, so that
            // field holds the scene this class last requested. Stages outside 1 to 30 match no
            // case, so nothing loads even though the label is enabled.
            switch (CurrentStage)
            {
                // Stage 1 goes to scene 6. The pairs follow no formula, so changing a stage's
                // destination means editing its own case. Stages 1, 7, 13, 19 and 25 all lead to
                // scene 6.
                case 1:
                    RetryButton.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
                // Stages 2, 8, 14 and 26 lead to scene 10; this is the only scene reached by
                // exactly four stages.
                case 2:
                    RetryButton.RetryLevel = 10;
                    Application.LoadLevel(10);
                    break;
                // Stage 3 goes to scene 9, shared with stages 10, 16, 22 and 28.
                case 3:
                    RetryButton.RetryLevel = 9;
                    Application.LoadLevel(9);
                    break;
                // Stage 4 goes to scene 8, shared with stages 9, 15, 21 and 27.
                case 4:
                    RetryButton.RetryLevel = 8;
                    Application.LoadLevel(8);
                    break;
                // Stage 5 goes to scene 7, shared with stages 11, 17, 23 and 29.
                case 5:
                    RetryButton.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
                // Stage 6 goes to scene 11, as do stages 12, 18, 20, 24 and 30, so scene 11 is
                // reached from six stages.
                case 6:
                    RetryButton.RetryLevel = 11;
                    Application.LoadLevel(11);
                    break;
                case 7:
                    RetryButton.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
                case 8:
                    RetryButton.RetryLevel = 10;
                    Application.LoadLevel(10);
                    break;
                case 9:
                    RetryButton.RetryLevel = 8;
                    Application.LoadLevel(8);
                    break;
                case 10:
                    RetryButton.RetryLevel = 9;
                    Application.LoadLevel(9);
                    break;
                case 11:
                    RetryButton.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
                case 12:
                    RetryButton.RetryLevel = 11;
                    Application.LoadLevel(11);
                    break;
                case 13:
                    RetryButton.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
                case 14:
                    RetryButton.RetryLevel = 10;
                    Application.LoadLevel(10);
                    break;
                case 15:
                    RetryButton.RetryLevel = 8;
                    Application.LoadLevel(8);
                    break;
                case 16:
                    RetryButton.RetryLevel = 9;
                    Application.LoadLevel(9);
                    break;
                case 17:
                    RetryButton.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
                case 18:
                    RetryButton.RetryLevel = 11;
                    Application.LoadLevel(11);
                    break;
                case 19:
                    RetryButton.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
                case 20:
                    RetryButton.RetryLevel = 11;
                    Application.LoadLevel(11);
                    break;
                case 21:
                    RetryButton.RetryLevel = 8;
                    Application.LoadLevel(8);
                    break;
                case 22:
                    RetryButton.RetryLevel = 9;
                    Application.LoadLevel(9);
                    break;
                case 23:
                    RetryButton.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
                case 24:
                    RetryButton.RetryLevel = 11;
                    Application.LoadLevel(11);
                    break;
                case 25:
                    RetryButton.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
                case 26:
                    RetryButton.RetryLevel = 10;
                    Application.LoadLevel(10);
                    break;
                case 27:
                    RetryButton.RetryLevel = 8;
                    Application.LoadLevel(8);
                    break;
                case 28:
                    RetryButton.RetryLevel = 9;
                    Application.LoadLevel(9);
                    break;
                case 29:
                    RetryButton.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
                case 30:
                    RetryButton.RetryLevel = 11;
                    Application.LoadLevel(11);
                    break;
            }
        }
    }

    /// <summary>
    /// Advances to the next line and redraws it. It is called from Update on each left-button
    /// release. CurrentText keeps growing after a stage's last case, so extra clicks only re-run
    /// the portrait tinting with the previous speaker flag.
    /// </summary>
    public virtual void TheStory()
    {
        CurrentText++;
        Story(CurrentStage, CurrentText);
    }

    /// <summary>
    /// Writes line Text of stage Level to the Dialog label, then tints the two portraits. Each
    /// stage has its own if block; they are separate ifs, but a single Level value can match only
    /// one of them. Within a block, cases 1 to N minus 1 set text and speaker, and the final case N
    /// calls ShowLoading instead. Text values of 0, negative or above N match nothing. The tinting
    /// after the blocks runs on every call, including calls that set no text.
    /// </summary>
    public virtual void Story(int Level, int Text)
    {
        // Stage 1 has twelve spoken lines, opened by the General. Start shows case 1, and the
        // twelfth click gives Text 13, which calls ShowLoading; Update then loads scene 6 in that
        // same frame.
        if (Level == 1)
        {
            switch (Text)
            {
                // Each spoken case does two things: it replaces the whole label text, with
                // embedded newline escapes breaking lines inside the label, and it sets which
                // speaker is highlighted.
                case 1:
                    DialogText.guiText.text = "My name is Duncan Steel, General \nof the air force, you will be joining \nmy squadron.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "I heard a lot about you at the academy. \nYour reputation precedes you.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "The Raven squadron is composed \nof the best pilots in the world, it was \nassembled to counter a terrorist \ngroup called P.a.i.n.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "...P.a.i.n";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "All pilots in the squadron must have the \nability to fly within the city walls without \ndamaging the aircrafts.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "You will have to be fast, precise, \nand undetectable.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "...from...WITHIN...the city walls? ";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    DialogText.guiText.text = "Affirmative.";
                    IsGeneralSpeaking = true;
                    break;
                case 9:
                    DialogText.guiText.text = "Your first assignment is simple, the \nenemy is blocking our troops up north.";
                    IsGeneralSpeaking = true;
                    break;
                case 10:
                    DialogText.guiText.text = "You must clear the path so they \ncan proceed with their mission.";
                    IsGeneralSpeaking = true;
                    break;
                case 11:
                    DialogText.guiText.text = "On my way...";
                    IsGeneralSpeaking = false;
                    break;
                case 12:
                    DialogText.guiText.text = "Good luck soldier.";
                    IsGeneralSpeaking = true;
                    break;
                // Past the last spoken line, the text and speaker stay as they are, so the final
                // line remains visible while the Loading label appears.
                case 13:
                    ShowLoading();
                    break;
            }
        }
        // Stage 2 has nine spoken lines; the ninth click reaches case 10, which shows the loading
        // label, and Update loads scene 10.
        if (Level == 2)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Excellent work Lieutenant.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Thank you, General.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "You' ll be earning money and \nexperience throughout your missions.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "The amount of money earned directly \ndepends on the condition of the \naircraft after the missions.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I saw a couple of fire hydrants along the \nway, i could probably use them if \ni catch fire.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    DialogText.guiText.text = "Learning how to perform a Half Flip \nwould also come in handy to \navoid obstacles.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "For your next assignment, you must \ndestroy a convoy bringing fuel \nsupplies to the enemy.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "We MUST cut their ressources.";
                    IsGeneralSpeaking = true;
                    break;
                case 9:
                    DialogText.guiText.text = "I' ll be heading out.";
                    IsGeneralSpeaking = false;
                    break;
                case 10:
                    ShowLoading();
                    break;
            }
        }
        // Stage 3 has eight spoken lines and opens with the Pilot, so the Pilot portrait is the
        // bright one from Start onward. The eighth click reaches case 9 and leads to scene 9.
        if (Level == 3)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Sir, what is...this P.a.i.n organization...";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "P.a.i.n was created by a mad \nscientist twelve years ago.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Their two main activities are Nuclear \nphysics and Hydraulic Mechanics.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Our counter intelligence agency reported \na gathering of all their leaders.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "Your next mission will be to disrupt \nthe chain of command.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "...and create chaos among the troops.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "We can't be missing this opportunity.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "Roger that, heading out.";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    ShowLoading();
                    break;
            }
        }
        // Stage 4 has ten spoken lines; the tenth click reaches case 11 and leads to scene 8.
        // Cases 4 and 6 give the Pilot the light, and the rest belong to the General.
        if (Level == 4)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Our intel gathered vital information \nconcerning P.a.i.n.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "The organization has been very active \nover the past few weeks, \nregrouping nuclear physicist. ";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "They' re up to something, a transporter \nis delivering blueprints to them \nas we speak.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "What kind of blueprints?";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "We still don't know yet.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "Probably a new weapon system, or \nsome kind of technology, this \ncould be dangerous.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "You have to stop the transporter \nand destroy the blueprints.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "Count me in.";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    DialogText.guiText.text = "This is a night time operation, \nvisibility will be reduce.";
                    IsGeneralSpeaking = true;
                    break;
                case 10:
                    DialogText.guiText.text = "Be careful.";
                    IsGeneralSpeaking = true;
                    break;
                case 11:
                    ShowLoading();
                    break;
            }
        }
        // Stage 5 is the longest script, with fourteen spoken lines, and it opens with the Pilot.
        // Cases 5 to 8 are four Pilot lines in a row, so the tint does not change across them. The
        // fourteenth click reaches case 15 and leads to scene 7.
        if (Level == 5)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Sir...";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "What is it?";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "There was a rumor back then \nat the academy...";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = ".....";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "On one of your missions, all \nof your squadron was...";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    DialogText.guiText.text = "was...eliminated.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "They say you were left alone \nagainst 18 men.";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    DialogText.guiText.text = "What happened back there?";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    DialogText.guiText.text = "I took them down one at a time.";
                    IsGeneralSpeaking = true;
                    break;
                case 10:
                    DialogText.guiText.text = "That's what happened.";
                    IsGeneralSpeaking = true;
                    break;
                case 11:
                    DialogText.guiText.text = "18...one..by one...";
                    IsGeneralSpeaking = false;
                    break;
                case 12:
                    DialogText.guiText.text = "Enough chit chat, \nwe have work to do.";
                    IsGeneralSpeaking = true;
                    break;
                case 13:
                    DialogText.guiText.text = "The orders are to destroy a convoy \ntransporting weapons to \nthe organization.";
                    IsGeneralSpeaking = true;
                    break;
                case 14:
                    DialogText.guiText.text = "I' m on it";
                    IsGeneralSpeaking = false;
                    break;
                case 15:
                    ShowLoading();
                    break;
            }
        }
        // Stage 6 has eleven spoken lines; the eleventh click reaches case 12 and leads to scene
        // 11. Cases 5 and 6 are consecutive Pilot lines.
        if (Level == 6)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "The last report came in a \nfew hours ago.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Our infiltrator managed to steal \na couple of blueprints on \nhis last mission.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "It would seem they are trying to build a \nnew technologicaly advanced \nweapon system.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Once build, his abilities will be practicaly \nendless, it will be able to move on earth, \nair or water, and is also heavily armed.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "It looks like a giant mechanical.. ";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    DialogText.guiText.text = "Robot...";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "Not any kind of robot, this machine \nwill have enough fire power to \ndestroy the whole army.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "It must never see the light of day.";
                    IsGeneralSpeaking = true;
                    break;
                case 9:
                    DialogText.guiText.text = "They are transporting parts to build \nthe left arm not far from here.";
                    IsGeneralSpeaking = true;
                    break;
                case 10:
                    DialogText.guiText.text = "You must prevent this from happening, \nis that clear.";
                    IsGeneralSpeaking = true;
                    break;
                case 11:
                    DialogText.guiText.text = "Loud and clear.";
                    IsGeneralSpeaking = false;
                    break;
                case 12:
                    ShowLoading();
                    break;
            }
        }
        // Stage 7 has five spoken lines that alternate between the General and the Pilot. The
        // fifth click reaches case 6 and leads to scene 6.
        if (Level == 7)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Headquaters was under attack, the \ninvaders managed to get away with \nclassified information. ";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "How far away did they get?";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "They took off 1:43 min ago.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "I should be able to catch up \nin less then 10 min.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "We are counting on you.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    ShowLoading();
                    break;
            }
        }
        // Stage 8 has four spoken lines, three from the General and then one from the Pilot. The
        // fourth click reaches case 5 and leads to scene 10.
        if (Level == 8)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "The infiltration team confirmed the \npresence of a high rank officer moving north.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "He's traveling inside a truck \nescorted by two tanks.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Take him down.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "I got this.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    ShowLoading();
                    break;
            }
        }
        // Stage 9 has eight spoken lines; the eighth click reaches case 9 and leads to scene 8.
        if (Level == 9)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "A convoy is transporting a small group \nof engineers and is heavily armed.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "We believe they are on their way to \nbuild the propulsion system for MG-204X.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "MG-204X...?";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "That's how we will refer to it \nfrom now on.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "We have reasons to believe the \nreactor is already built.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "We can't let them progress any further.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "You must stop them before they \nreach their destination.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "They will never know what hit them.";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    ShowLoading();
                    break;
            }
        }
        // Stage 10 has eight spoken lines; the eighth click reaches case 9 and leads to scene 9.
        if (Level == 10)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "You have become a fine pilot, \nplay time is over.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Additional terrorists have been seen on \nroof tops and down on the streets, \nthey will try to shot you down.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "That's a whole new story.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "Nothing you can't handle.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "A simple barrel roll will help you \ndodge sideways faster, \nuse it wisely.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "I' m going to send you on a test \nmission where not many enemies \nhave been spotted.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "Destroy your target and \nget back to the base.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "Understood.";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    ShowLoading();
                    break;
            }
        }
        // Stage 11 has eight spoken lines; the eighth click reaches case 9 and leads to scene 7.
        if (Level == 11)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Well done.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "It's going to take more than \nthat to take me down.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "Don't get cocky, this \nis not a game.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "The enemy is on the offensive, it's \ngoing to get harder from now on.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "On your next mission you will have \nto take out a truck transporting \ncircuit boards for MG-204X.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "They started building the \nAI already?";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "Yes, and it's capabilities are very \nimpressive, it must be destroyed.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "I will take care of it.";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    ShowLoading();
                    break;
            }
        }
        // Stage 12 has five spoken lines; the fifth click reaches case 6 and leads to scene 11.
        if (Level == 12)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "We have been investigating a secret \nmilitary base not far from here.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "We believe it's a factory designed \nto assemble MG-204X.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "I know where it is, i have \nseen it on my way here.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "Good, you know what to do.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I' m on it.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    ShowLoading();
                    break;
            }
        }
        // Stage 13 has four spoken lines; the fourth click reaches case 5 and leads to scene 6.
        if (Level == 13)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Our military factory has been bridge, \nthey got away with our latest \nweapon prototype.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Your new task is to persue \nand destroy them.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "I won't let them get away.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "We are counting on you.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    ShowLoading();
                    break;
            }
        }
        // Stage 14 has seven spoken lines; the seventh click reaches case 8 and leads to scene 10.
        // The first three lines all belong to the General.
        if (Level == 14)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Our troops are assaulting a facility \nassociated to P.A.I.N, and \nrequest assistance.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "We need to besiege this facility, \nonce in our possession, we will be \nable to slowdown their production.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Get near enough to do some damage, \nmake sure you don't hit the facility.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "What kind of facility is it?";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "It is an aeronautic facility involved with \nthe design, and manufacturing of \nair flight-capable machines.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "This thing must never be \nallowed to fly.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "Understood.";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    ShowLoading();
                    break;
            }
        }
        // Stage 15 opens with the Pilot and has seven spoken lines. The seventh click reaches case
        // 8 and leads to scene 8.
        if (Level == 15)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "General, i saw an enemy convoy \non my way here.";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "That convoy is transporting a \nnuclear warhead.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "It's being escorted by heavily armed \nvehicles, you must destroy them.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Also make sure you don't arm the \nwarhead, a second team will \nbring it back here.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "You will have to be very precise.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "Better get going.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "Make it back in one piece.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    ShowLoading();
                    break;
            }
        }
        // Stage 16 has six spoken lines; the sixth click reaches case 7 and leads to scene 9.
        if (Level == 16)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "We have spotted another warhead \nbeing transported to the east.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "We can't allow MG-204X to be \nequipped with nuclear weapons.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Don't tell me they want to destroy \nthe world, this is madness.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "Not surprising coming from a \nmad scientist.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "Your mission is to destroy their escorts \nwithout arming the warhead.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "Let's do this.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    ShowLoading();
                    break;
            }
        }
        // Stage 17 has seven spoken lines; the seventh click reaches case 8 and leads to scene 7.
        if (Level == 17)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "The enemy stopped all activity \nsince our last strike.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "They must be planning something.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "Based on our last report, MG-204X \nis completed at 65%.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "They 're taking the lead, \nwe must strike them down.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "They' re moving additional parts from \none base to another as we speak.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "We will take this opportunity to \nprevent any further improvement.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "I' m taking off.";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    ShowLoading();
                    break;
            }
        }
        // Stage 18 opens with the Pilot and has seven spoken lines. The seventh click reaches case
        // 8 and leads to scene 11.
        if (Level == 18)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Mission accomplished, sir.";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "Excellent work.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Based on our last report, MG-204X \nis completed at 65%.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "They 're taking the lead, \nwe must strike them down.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "They' re moving additional parts from \none base to another as we speak.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "We will take this opportunity to \nprevent any further improvement.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "I' m taking off.";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    ShowLoading();
                    break;
            }
        }
        // Stage 19 has eight spoken lines; the eighth click reaches case 9 and leads to scene 6.
        if (Level == 19)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Apparently the enemy is \nreinforcing their ranks.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Our last attack must really have hurt, \nthere are now tanks and armed \nvehicles on your path.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "This is as hard as it gets, \ni' m ready for it.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "Good, that's what i wanted to hear.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "A tank will shoot you down \ninstantly, avoid their fire line at \nall cost.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "I transferred your target's \ncoordinates, let's see how it goes.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "I hope you're all watching.";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    DialogText.guiText.text = "Show me what you got, son.";
                    IsGeneralSpeaking = true;
                    break;
                case 9:
                    ShowLoading();
                    break;
            }
        }
        // Stage 20 has five spoken lines, four from the General and a final one from the Pilot.
        // The fifth click reaches case 6 and leads to scene 11.
        if (Level == 20)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "An urgent matter just came in.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "During the last operation, the enemy \ncaptured some of our own.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "There's no place for negociations.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Your mission, free the P.o.w. \nand nuke the enemy.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I' m on it.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    ShowLoading();
                    break;
            }
        }
        // Stage 21 opens with the Pilot and has five spoken lines. The fifth click reaches case 6
        // and leads to scene 8.
        if (Level == 21)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Mission accomplish, General.";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "Well done...";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Your next objective is to destroy \nthe enemy's food supply.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "It has been located, and transmitted \nto your global positioning system.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I got this.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    ShowLoading();
                    break;
            }
        }
        // Stage 22 has four spoken lines; the fourth click reaches case 5 and leads to scene 9.
        if (Level == 22)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "We have detected troops heading \nour way on the radar.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "They are planning a vicious attack.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "Don't let them get anywhere near.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Understood.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    ShowLoading();
                    break;
            }
        }
        // Stage 23 has six spoken lines; the sixth click reaches case 7 and leads to scene 7.
        if (Level == 23)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "We received a distress signal \nfrom an officer on the battleground.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "They are requesting an air strike \nat these coordinates.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Get over there and give them a hand.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "That won't be a problem.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "Make it quick, they won't be able \nto hold much longer.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "On my way.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    ShowLoading();
                    break;
            }
        }
        // Stage 24 has five spoken lines; the fifth click reaches case 6 and leads to scene 11.
        if (Level == 24)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "This is a special mission.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "You must deliver these top secret \ndocuments to colonel Miller.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "On your way there, you will also \nnuke these coordinates.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "I will make this quick.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "Get going.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    ShowLoading();
                    break;
            }
        }
        // Stage 25 has five spoken lines, the first four from the General. The fifth click reaches
        // case 6 and leads to scene 6.
        if (Level == 25)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Headquaters is under attack.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "A group of terrorist is moving \ntowards them.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Fly your way near the base, and \nlend them a hand.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Reduce them to ashes.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "Loud and clear.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    ShowLoading();
                    break;
            }
        }
        // Stage 26 has five spoken lines; the fifth click reaches case 6 and leads to scene 10.
        if (Level == 26)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "We identified a spy among \nour troops.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "A cargo just took off with classified \ninformation, he is going to deliver \nthe documents to the enemy.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "I will take him down before he \nreaches his destination.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "Track him down, take him down.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "Got it.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    ShowLoading();
                    break;
            }
        }
        // Stage 27 has four spoken lines; the fourth click reaches case 5 and leads to scene 8.
        if (Level == 27)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Our counter intelligence confirmed the \npresence of a high rank officer moving east.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "He's traveling inside a truck \nescorted by two tanks.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Take him down.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "I got this.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    ShowLoading();
                    break;
            }
        }
        // Stage 28 has six spoken lines; the sixth click reaches case 7 and leads to scene 9.
        if (Level == 28)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Excellent work.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Thank you, sir.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "On your next mission, you \nwill have to protect a shipment.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "You must secure the area, don't \nlet the enemy get anywhere near.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I'll clear them a path.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    DialogText.guiText.text = "Good luck.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    ShowLoading();
                    break;
            }
        }
        // Stage 29 opens with the Pilot and has four spoken lines. The fourth click reaches case 5
        // and leads to scene 7.
        if (Level == 29)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Our troops are having some \ndifficulties it would seem.";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "Yes, the enemy is blocking \nthe road up north.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Our troops cannot proceed any further, \nthey' re requesting your assistance.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "I see them on my radar, \ni'm on my way.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    ShowLoading();
                    break;
            }
        }
        // Stage 30 has four spoken lines, the last stage with a script; the fourth click reaches
        // case 5 and leads to scene 11. Any higher stage number falls through every block here.
        if (Level == 30)
        {
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "One of our infiltrators got caught, \nhe escaped on a motorcycle.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "He' s being persued and \nmust not get captured.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Get over there and back him up.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "They won't see it coming.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    ShowLoading();
                    break;
            }
        }
        // Tinting runs after every call. The speaker gets 0.5 on red, green and blue and the
        // listener gets 0.25, so the listener shows at half the speaker's channel values; alpha is
        // never changed. For example, a General line leaves General at (0.5, 0.5, 0.5) and Pilot
        // at (0.25, 0.25, 0.25).
        if (IsGeneralSpeaking)
        {
            // Color is a struct, so a channel is changed on a local copy and the copy is assigned
            // back. Writing to General.guiTexture.color.r directly would not compile, because it
            // would modify a temporary value returned by the property.
            Color generalColor = General.guiTexture.color;
            generalColor.r = 0.50F;
            General.guiTexture.color = generalColor;

            // Reads the colour again, now carrying the new red, before setting green. The three
            // steps end with the same colour as setting all three channels on one copy, and the
            // existing alpha is preserved throughout.
            generalColor = General.guiTexture.color;
            generalColor.g = 0.50F;
            General.guiTexture.color = generalColor;

            generalColor = General.guiTexture.color;
            generalColor.b = 0.50F;
            General.guiTexture.color = generalColor;

            // While the General speaks, the Pilot is dimmed to a quarter on each channel using the
            // same copy-and-assign steps.
            Color pilotColor = Pilot.guiTexture.color;
            pilotColor.r = 0.25F;
            Pilot.guiTexture.color = pilotColor;

            pilotColor = Pilot.guiTexture.color;
            pilotColor.g = 0.25F;
            Pilot.guiTexture.color = pilotColor;

            pilotColor = Pilot.guiTexture.color;
            pilotColor.b = 0.25F;
            Pilot.guiTexture.color = pilotColor;
        }
        else
        {
            // Mirror of the branch above, used when the Pilot speaks or no speaker flag has been
            // set yet: the General drops to 0.25 on each channel.
            Color generalColor = General.guiTexture.color;
            generalColor.r = 0.25F;
            General.guiTexture.color = generalColor;

            generalColor = General.guiTexture.color;
            generalColor.g = 0.25F;
            General.guiTexture.color = generalColor;

            generalColor = General.guiTexture.color;
            generalColor.b = 0.25F;
            General.guiTexture.color = generalColor;

            // The Pilot is raised to 0.5 on each channel, one read-modify-write per channel, as in
            // the General branch.
            Color pilotColor = Pilot.guiTexture.color;
            pilotColor.r = 0.50F;
            Pilot.guiTexture.color = pilotColor;

            pilotColor = Pilot.guiTexture.color;
            pilotColor.g = 0.50F;
            Pilot.guiTexture.color = pilotColor;

            pilotColor = Pilot.guiTexture.color;
            pilotColor.b = 0.50F;
            Pilot.guiTexture.color = pilotColor;
        }
    }

    /// <summary>
    /// Turns on the Loading label, which is what Update polls before it starts the scene load. It
    /// is called from the final case of each stage's script.
    /// </summary>
    public virtual void ShowLoading()
    {
        // Only the GUIText component is enabled; the object itself stays active, so the lookup by
        // name in Update keeps finding it on every frame.
        GameObject.Find("Loading").guiText.enabled = true;
    }
}
