/*
 * Runs one stage of a 30-stage kill mission, with the stage number stored in PlayerPrefs under
 * GRAND_LEVEL. Start zeroes the kill counters and calls SetLevel, which sets the stage's kill
 * target and starting Timer.timer value, hides some scene vehicles and spawns named character
 * prefabs at fixed points. Each frame Update sets the mission bar to KILL_TARGET / LevelTarget; on
 * the frame the two are equal it grades the run in stars from Timer.timer, saves StarScore,
 * Total_Money and unlockLevel, and starts a coroutine that two seconds later shows the completion
 * panel, sets Time.timeScale to 0 and calls the ad component. Nothing in this class raises
 * KILL_TARGET, so kills are counted into that public static by other code. The button handlers
 * advance GRAND_LEVEL and reload the Main scene, replay it, open a store page, or pause and resume
 * around the mission panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// Must sit on a scene object with every public field assigned in the Inspector: Start uses
/// levelCmpltcanvas, SetLevel writes killText and LevelText, and Update uses missionbar every
/// frame, none of them null-checked. Its own transform.rotation is the rotation given to every
/// character SetLevel spawns, so rotating this object rotates all spawns.
/// </summary>
public class GameHandle : MonoBehaviour {

	//Target to kill
	private float LevelTarget;
	/// <summary>
	/// Running kill count for the stage. It is public and static, and no line in this class raises
	/// it. Static fields keep their value across scene loads, so without the reset in Start a
	/// reloaded stage would begin with the previous stage's count.
	/// </summary>
	public static float KILL_TARGET=0;
	//for Text
	public Text levelcmpltpaisa;

	//UI Object
	public Canvas levelCmpltcanvas;
	/// <summary>
	/// Star slots on the completion panel. Grading writes the star texture into indices 0 up to the
	/// star count minus one, so the array needs at least three entries for a 3-star result. Slots
	/// past the count keep the texture they had in the scene.
	/// </summary>
	public RawImage[] starT ;
	/// <summary>
	/// Texture copied into each earned star slot.
	/// </summary>
	public Texture star;
	/// <summary>
	/// Progress bar. Update sets its size every frame to the share of the target already killed.
	/// </summary>
	public Scrollbar missionbar;
	/// <summary>
	/// Mission panel. MissionBT enables it and MissionOkBT disables it. This class never sets its
	/// state at load.
	/// </summary>
	public Canvas missioncanvas;
	/// <summary>
	/// Shows the stage's kill target, not the running count. It is written once, at the end of
	/// SetLevel.
	/// </summary>
	public Text killText;
	/// <summary>
	/// Shows the stage number, written at the end of SetLevel.
	/// </summary>
	public Text LevelText;

	/// <summary>
	/// Runs once per scene load, so it runs again whenever NextLevelClick or ReplayClick reloads
	/// Main. That reload path is how a stage is rebuilt from the saved GRAND_LEVEL.
	/// </summary>
	void Start () {
		// Both counters start at 0 before SetLevel assigns the target. If GRAND_LEVEL matches none
		// of SetLevel's 30 branches, the target stays at this 0.
		LevelTarget = 0;
		// Without this reset the static count left by the finished stage would carry over. For
		// example, after stage 1 it would still be 2, and the bar and the equality test in Update
		// would start part-way through the next stage.
		KILL_TARGET=0;
		// Must finish before the first Update, because it sets LevelTarget and Timer.timer. If any
		// GameObject.Find inside it returns null, the exception ends Start here, and the line
		// below never hides the completion panel.
		SetLevel ();
		// Stays hidden until the coroutine started by a completed stage enables it.
		levelCmpltcanvas.enabled = false;
	}
	/// <summary>
	/// Polled every frame. All completion work happens in the single frame where KILL_TARGET first
	/// equals LevelTarget.
	/// </summary>
	void Update () {

		// Fills the bar in proportion to kills. With a target of 4 and 3 kills the size is 3 / 4 =
		// 0.75, and at the target it is 1. Scrollbar.size clamps its value to the 0–1 range, so a
		// count past the target still shows a full bar.
		missionbar.size = KILL_TARGET / LevelTarget;

		// Read every frame instead of being cached. PlayerPrefs.GetInt returns 0 for a missing
		// key, and 0 matches none of the 30 branches below.
		int levelValue = PlayerPrefs.GetInt("GRAND_LEVEL");

		// Exact float equality: completion fires only on a frame where the count equals the target
		// exactly. Both values hold whole numbers, so the comparison is exact. For a stage-1
		// target of 2 it is true when KILL_TARGET becomes 2; the branch then sets LevelTarget to
		// 0, and the next frame compares 0 with 2 and skips this block.
		if(LevelTarget == KILL_TARGET)
		{
					// Looked up by name only when a stage completes. GameObject.Find returns null
					// unless an active object named ForSound exists at that moment.
					GameObject go11 = GameObject.Find("ForSound");
					// The BGSound component must be on that same ForSound object. GetComponent
					// returns null otherwise, and the next line would throw before any grading,
					// unlocking or reward.
					BGSound sound = go11.GetComponent<BGSound>();
					// Runs before the stage branches, so it runs whatever the stage number, even
					// one that no branch below handles.
					sound.HelicopterStop();

						// Every branch below follows the same steps and differs only in its two
						// star thresholds and its coin reward. A change to the completion sequence
						// must be copied into all 30 branches. Stage 1 has a 300 s limit.
						if(levelValue == 1){
								// Cleared first so later frames fail the equality test. Because of
								// this, the unlock, the star save, the coroutine and the coin
								// reward below happen once per stage, not once per frame.
								LevelTarget = 0;
								// Raises unlockLevel by one when this stage is at or past the
								// current unlock. It leaves GRAND_LEVEL alone, so the read on the
								// next line still returns the stage being graded.
								levelUpValueSet();
								// Equals levelValue read at the top of Update, since nothing
								// between the two reads writes GRAND_LEVEL.
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								// Builds the key suffix, so stage 1 stores its stars under
								// StarScore1 and stage 12 under StarScore12.
								string levelValuestr = "" + levelnum;
								if(Timer.timer >= 240 ){
										// The stored score is replaced by this run's count
										// whatever was saved before, so a later 1-star replay
										// overwrites an earlier 3.
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										// Read back from PlayerPrefs instead of using the literal,
										// so the loop count always matches the value just saved.
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										// For a 3-star result this writes starT[0], starT[1] and
										// starT[2]. If starT held fewer than three slots, an
										// IndexOutOfRangeException would stop Update here, before
										// the coroutine and the reward.
										for(int i=0;i<star;i++)
					    				starT[i].texture = this.star;
								}else if(Timer.timer >= 150 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										// For 2 stars only starT[0] and starT[1] change. The third
										// slot keeps its scene texture.
										for(int j=0;j<star;j++)
					    				starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
					    				// For 1 star only starT[0] changes.
					    				for (int k=0;k<star;k++)
					    		 		starT[k].texture = this.star;
								}
						// Started by method name as a string, so renaming DelayInLevelCmpltCanvas
						// without changing every one of these calls leaves StartCoroutine with no
						// method to find at run time. The reward lines that follow run in this
						// same frame, long before the two-second wait ends.
						StartCoroutine ("DelayInLevelCmpltCanvas");
						// Stage 1 pays 200 coins. From stage 1 to 19 the reward is 100 × (stage +
						// 1); from stage 20 to 30 it is 100 × stage, so stage 20 pays 2000, the
						// same as stage 19.
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+200);
						// Shows the new total read back from PlayerPrefs. For example, with 500
						// saved before, stage 1 leaves 700 on screen.
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 2){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 2 starts at 240 in SetLevel. A Timer.timer of 180 or more
								// (60 under the start) gives 3 stars, and 120 or more gives 2. A
								// finish at 185 scores 3, and one at 179 scores 2.
								if(Timer.timer >= 180 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 120 ){
										// Reached for stage 2 when Timer.timer is at least 120 and
										// below 180, for example 150.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										// Every value below 120 lands here. No value of
										// Timer.timer gives fewer than one star, so a completed
										// stage always stores at least 1.
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+300);
						// The label is set from the value just written, so the label and the
						// stored total agree.
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 3){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 3 starts at 180, the lowest start of all 30 stages. 3
								// stars need at least 120 and 2 stars at least 90, so the bands
								// are much narrower than stage 2's.
								if(Timer.timer >= 120 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 90 ){
										// Stage 3 lands here for a Timer.timer from 90 up to just
										// under 120, for example 100.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										// Below 90 for stage 3, for example 60, gives 1 star.
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+400);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 4){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 4 uses the same lines as stage 2, 180 and 120 against a
								// 240 start, but SetLevel asks for 4 kills instead of 2.
								if(Timer.timer >= 180 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 120 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+500);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 5){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 5 keeps the 240 start but raises the 3-star line to 190,
								// leaving a 50 margin. The 2-star line stays at 120.
								if(Timer.timer >= 190 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 120 ){
										// Stage 5's 2-star band runs from 120 up to just under
										// 190, so a finish at 185 gets 2 stars.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+600);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 6){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 6 narrows the 3-star margin again, to 195 or more of the
								// 240 start. A finish at 190 gets 2 stars here, where stage 5
								// gives 3.
								if(Timer.timer >= 195 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 120 ){
										// Stage 6's 2-star band runs from 120 to just under 195,
										// so 190 lands here.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+700);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 7){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 7 returns to a 300 start and uses stage 1's lines of 240
								// and 150. SetLevel gives it a target of 5 kills.
								if(Timer.timer >= 240 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 150 ){
										// Between 150 and just under 240 for stage 7, for example
										// 200.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+800);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 8){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 8 uses 245 for 3 stars and 150 for 2, with a 300 start and
								// a target of 6.
								if(Timer.timer >= 245 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 150 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+900);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 9){
								LevelTarget = 0;
								// For stage 9 with unlockLevel at 9, this raises unlockLevel to
								// 10. With unlockLevel already at 10 or more it leaves it
								// unchanged.
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 9 uses 250 for 3 stars and 150 for 2. A finish at 249
								// drops to 2 stars.
								if(Timer.timer >= 250 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 150 ){
										// Stage 9's 2-star band is 150 up to just under 250, 100
										// wide.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										// Below 150 for stage 9, for example 120, gives 1 star.
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+1000);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 10){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 10 starts at 360. 300 or more gives 3 stars and 180 or
								// more gives 2. The 3-star line is 60 under the start, the same
								// gap as in stages 1 and 7.
								if(Timer.timer >= 300 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 180 ){
										// Stage 10 lands here from 180 up to just under 300, for
										// example 250.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+1100);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 11){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 11 uses 310 and 185 against a 360 start, so 3 stars need a
								// value no more than 50 under the start.
								if(Timer.timer >= 310 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 185 ){
										// Stage 11's 2-star band runs from 185 up to just under
										// 310.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+1200);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 12){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 12 keeps stage 11's 3-star line of 310 but lowers the
								// 2-star line to 180. A finish at 182 therefore earns 2 stars here
								// and only 1 in stage 11.
								if(Timer.timer >= 310 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 180 ){
										// Stage 12 lands here from 180 up to just under 310, so
										// 182 lands here.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+1300);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 13){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 13 uses 315 and 180 against a 360 start.
								if(Timer.timer >= 315 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 180 ){
										// Stage 13's 2-star band is 180 up to just under 315.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+1400);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 14){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 14 uses 320 and 185, so a 3-star finish must stay within
								// 40 of the 360 start.
								if(Timer.timer >= 320 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 185 ){
										// Stage 14's 2-star band is 185 up to just under 320.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+1500);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 15){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 15 uses 320 and 180. Only the 2-star line differs from
								// stage 14.
								if(Timer.timer >= 320 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 180 ){
										// Stage 15's 2-star band is 180 up to just under 320, so
										// 182 scores 2 here and 1 in stage 14.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+1600);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 16){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stages 16, 17 and 18 share lines of 325 and 180 against a 360
								// start. Only their rewards and SetLevel targets differ, 10, 10
								// and 11 kills.
								if(Timer.timer >= 325 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 180 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+1700);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 17){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Same lines as stage 16. SetLevel gives stage 17 a target of 10
								// kills.
								if(Timer.timer >= 325 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 180 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+1800);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 18){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Same lines as stage 16. The target rises to 11 kills.
								if(Timer.timer >= 325 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 180 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+1900);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 19){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 19 starts at 420. 340 or more gives 3 stars and 210 or
								// more gives 2.
								if(Timer.timer >= 340 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 210 ){
										// Stage 19 lands here from 210 up to just under 340, for
										// example 300.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										// Below 210 for stage 19, for example 150, gives 1 star.
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						// One coroutine is started per completion, because this block runs once
						// per stage. Each started coroutine would show the panel and request an ad
						// again.
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2000);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 20){
								// Clears stage 20's target of 12. KILL_TARGET still holds 12, so
								// the next frame compares 0 with 12 and skips the block.
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 20 uses 345 and 210 against a 420 start.
								if(Timer.timer >= 345 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 210 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2000);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 21){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 21 uses 350 and 210 against a 420 start, leaving a 70
								// margin for 3 stars.
								if(Timer.timer >= 350 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 210 ){
										// Stage 21's 2-star band is 210 up to just under 350.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2100);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 22){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 22 starts at 480. The 3-star line is 380 and the 2-star
								// line is 240.
								if(Timer.timer >= 380 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 240 ){
										// Stage 22 lands here from 240 up to just under 380.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2200);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 23){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 23 uses 390 and 240 against a 480 start.
								if(Timer.timer >= 390 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 240 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										// Below 240 for stage 23 gives 1 star, for example 200.
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2300);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 24){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 24 uses 400 and 240 against a 480 start. A finish at 395
								// gets 2 stars.
								if(Timer.timer >= 400 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 240 ){
										// Stage 24 lands here from 240 up to just under 400, so
										// 395 lands here.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2400);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 25){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stages 25 and 26 share 410 and 240 against a 480 start. SetLevel
								// gives stage 26 a target of 14 instead of 13.
								if(Timer.timer >= 410 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 240 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2500);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}
						else if(levelValue == 26){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Same lines as stage 25.
								if(Timer.timer >= 410 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 240 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2600);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}
						else if(levelValue == 27){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 27 starts at 540. The lines are 420 and 270.
								if(Timer.timer >= 420 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 270 ){
										// Stage 27 lands here from 270 up to just under 420.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2700);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 28){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 28 uses 430 and 270 against a 540 start.
								if(Timer.timer >= 430 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 270 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2800);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 29){
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 29 uses 450 and 270 against a 540 start, leaving a 90
								// margin for 3 stars, the smallest of the 540-start stages.
								if(Timer.timer >= 450 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 270 ){
										// Stage 29's 2-star band is 270 up to just under 450, 180
										// wide.
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										// Below 270 for stage 29 gives 1 star.
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+2900);
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}else if(levelValue == 30){
								// Clears stage 30's target of 15. With KILL_TARGET still at 15,
								// the next frame's test is 0 == 15, which is false. A GRAND_LEVEL
								// above 30 matches no branch here, so no stars, coins or panel
								// follow for it.
								LevelTarget = 0;
								levelUpValueSet();
								int levelnum = PlayerPrefs.GetInt("GRAND_LEVEL");
								string levelValuestr = "" + levelnum;
								// Stage 30 has a 600 s limit. 510 s or more left (within 90 s)
								// earns 3 stars, 330 s or more (within 270 s) earns 2, otherwise
								// 1.
								if(Timer.timer >= 510 ){
										PlayerPrefs.SetInt("StarScore"+levelValuestr,3);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int i=0;i<star;i++)
											starT[i].texture = this.star;
								}else if(Timer.timer >= 330 ){
										PlayerPrefs.SetInt("StarScore" + levelValuestr,2);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for(int j=0;j<star;j++)
											starT[j].texture = this.star;
								}else{
										PlayerPrefs.SetInt("StarScore"+levelValuestr,1);
										int star = PlayerPrefs.GetInt("StarScore"+levelValuestr);
										for (int k=0;k<star;k++)
											starT[k].texture = this.star;
								}
						StartCoroutine ("DelayInLevelCmpltCanvas");
						// Stage 30 pays 3000 coins.
						PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")+3000);
						// NextLevelClick does nothing from stage 30, so ReplayClick is the only
						// handler in this class that reloads after the last stage.
						levelcmpltpaisa.text = "" + PlayerPrefs.GetInt("Total_Money");
						}
		}
	}
	/// <summary>
	/// Coroutine started once per completed stage, by name, from Update. It waits two seconds, then
	/// shows the completion panel, freezes game time and calls the ad component, in that order.
	/// </summary>
	IEnumerator DelayInLevelCmpltCanvas()
	{
		// WaitForSeconds counts scaled time. If MissionBT sets Time.timeScale to 0 during the
		// wait, the panel does not appear until MissionOkBT sets it back to 1.
		yield return new WaitForSeconds (2f);
		levelCmpltcanvas.enabled = true;
		// Time.timeScale is global, so 0 stops scaled time for every script, including other
		// scaled coroutine waits. It stays 0 until some code sets it again; in this class only
		// MissionOkBT does.
		Time.timeScale = 0;

		// Looked up after the panel and the pause, so if no active object named Ads exists, the
		// null dereference ends the coroutine with the panel already visible and time already
		// frozen.
		GameObject go1 = GameObject.Find("Ads");
		GoogleMobileAdsDemoScript ads = go1.GetComponent<GoogleMobileAdsDemoScript>();

		// Last step, so a failure inside the ad call cannot keep the panel hidden or game time
		// running.
		ads.ShowIntersialGoogle();


	}
	/// <summary>
	/// Pauses the game and shows the mission panel. There is no state check, so pressing it after
	/// completion just keeps timeScale at 0.
	/// </summary>
	public void MissionBT(){
		Time.timeScale = 0;
		missioncanvas.enabled=true;
	}
	/// <summary>
	/// Resumes at normal speed (1) and hides the mission panel. Because timeScale is global,
	/// pressing it while the completion panel is up also lets the game behind that panel run again.
	/// </summary>
	public void MissionOkBT(){
		Time.timeScale=1;
		missioncanvas.enabled=false;
	}
	/// <summary>
	/// Builds the stage named by GRAND_LEVEL, one if-branch per stage 1–30. Each branch sets
	/// LevelTarget and Timer.timer, deactivates some scene vehicles, and instantiates character
	/// prefabs from Resources at fixed points, renamed and parented under the GirlCharacter,
	/// MaleCharacter and police objects. The two texts are written after the branches, so they are
	/// set even when no branch matches.
	/// </summary>
	private void SetLevel()
	{
						// Same key that Update and NextLevelClick read. It is 0 when missing,
						// which matches no branch and leaves LevelTarget at 0.
						int levelValue = PlayerPrefs.GetInt("GRAND_LEVEL");

				// Ten fixed spawn positions shared by every stage, all at the same height. Each
				// branch picks which prefab goes to which point.
				Vector3 CarPoint0    = new Vector3 (-33.05f,-7.001f,-43.52f);
            	Vector3 CarPoint1    = new Vector3(3.88f,-7.001f,-36.31f);
            	Vector3 CarPoint2    = new Vector3(15f,-7.001f,-16.3f);
            	Vector3 CarPoint3    = new Vector3(39.71f,-7.001f,-22.52f);
            	Vector3 CarPoint4    = new Vector3(36.02f,-7.001f,1.1f);
            	Vector3 CarPoint5    = new Vector3(6.97f,-7.001f,8.63f);
            	Vector3 CarPoint6    = new Vector3(-28.42f,-7.001f,13.21f);
            	Vector3 CarPoint7    = new Vector3(11.81f,-7.001f,22.23f);
            	Vector3 CarPoint8    = new Vector3(4.6f,-7.001f,39.77f);
            	Vector3 CarPoint9    = new Vector3(-34.57f,-7.001f,30.17f);

            	//Level1

						if(levelValue == 1){
									// Stage 1 needs 2 kills out of the six characters spawned
									// below: two girls, three males and one police.
									LevelTarget = 2;
									// Start value that Update's star lines for stage 1 are
									// compared against.
									Timer.timer = 300f;
									// Group parents for the spawned characters. Each must be an
									// active object with exactly this name. GameObject.Find
									// returns null otherwise, and the first parenting line that
									// uses it then throws, ending SetLevel.
									GameObject bgirl    = GameObject.Find("GirlCharacter");
									GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    // Resources.Load needs a prefab named whiteGirl under a
				                    // Resources folder; it returns null when there is none, and
				                    // Instantiate then throws. The cast is needed because
				                    // Instantiate gets a plain Object here. Each spawn takes this
				                    // component's rotation, not the prefab's.
				                    GameObject girl1    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    // Unity names a new instance after its prefab plus "(Clone)".
				                    // Replacing that whole string gives the name girl, so the
				                    // final name carries nothing of the prefab name. The same
				                    // names (girl, girl2, male, male1, male2, police1 and so on)
				                    // are reused on every stage that spawns that character.
				                    girl1.name          = girl1.name.Replace("whiteGirl(Clone)", "girl");
				                    // Setting transform.parent keeps world position, so the
				                    // character stays at CarPoint0 under its group object.
				                    girl1.gameObject.transform.parent = bgirl.transform;

				                    GameObject girl2    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    girl2.name          = girl2.name.Replace("RedGirl(Clone)","girl2");
									girl2.gameObject.transform.parent = bgirl.transform;

				                    GameObject male1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    male1.name          = male1.name.Replace("RedMale(Clone)", "male");
									male1.gameObject.transform.parent = bmale.transform;

				                    GameObject male2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    male2.name          = male2.name.Replace("GreenMale(Clone)","male1");
									male2.gameObject.transform.parent = bmale.transform;

				                    GameObject male3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    male3.name          = male3.name.Replace("pizzaMale(Clone)", "male2");
									male3.gameObject.transform.parent = bmale.transform;

				                    GameObject police1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    police1.name        = police1.name.Replace("FatPoliceMan(Clone)", "police1");
									police1.gameObject.transform.parent = bpolice.transform;

									// Stage 1 deactivates ten vehicles, the most of any stage.
									// Each must be active when Find runs; a missing or already
									// inactive name returns null, and SetActive then throws,
									// stopping SetLevel before the texts at its end are written.
									GameObject go9          = GameObject.Find("Taxi_1");
									go9.SetActive(false);
									GameObject go10         = GameObject.Find("FIRE_TRUCK_1");
									go10.SetActive(false);
									GameObject go1          = GameObject.Find("Car_Blue_1");
									go1.SetActive(false);
									GameObject go           = GameObject.Find("Car_Green_1");
									go.SetActive(false);
									GameObject go2          = GameObject.Find("SchoolBus_1");
									go2.SetActive(false);
									GameObject go3          = GameObject.Find("FlyingGreenCar_4");
									go3.SetActive(false);
									GameObject go5          = GameObject.Find("Bike");
									go5.SetActive(false);
									GameObject go6          = GameObject.Find("Tank");
									go6.SetActive(false);
									GameObject go4          = GameObject.Find("Spot_Bike_1");
									go4.SetActive(false);
									GameObject go7          = GameObject.Find("HeliCopter_1");
									go7.SetActive(false);

            	}else if(levelValue == 2){
									// Stage 2: target 2, start 240. It spawns the same six prefabs
									// as stage 1 but moves four of them: girl2 to CarPoint9, male1
									// to CarPoint7, male2 to CarPoint6 and police1 to CarPoint8.
									LevelTarget = 2;
									Timer.timer = 240f;
									// Stage 2 hides its vehicles before spawning, the reverse of
									// stage 1's order, so a failed lookup here leaves no
									// characters spawned. Its list names FlyingAmericanCar_4 where
									// stages 1 and 3 name FlyingGreenCar_4, so the scene needs an
									// active object with that name as well.
									GameObject go13            = GameObject.Find("Taxi_1");
									go13.SetActive(false);
									GameObject go14           = GameObject.Find("FIRE_TRUCK_1");
									go14.SetActive(false);
									GameObject go15           = GameObject.Find("Car_Blue_1");
									go15.SetActive(false);
									GameObject go16           = GameObject.Find("Car_Green_1");
									go16.SetActive(false);
									GameObject go17           = GameObject.Find("SchoolBus_1");
									go17.SetActive(false);
									GameObject go18          = GameObject.Find("FlyingAmericanCar_4");
									go18.SetActive(false);
									GameObject go19            = GameObject.Find("Bike");
									go19.SetActive(false);
									GameObject go20          = GameObject.Find("Tank");
									go20.SetActive(false);
									GameObject go21          = GameObject.Find("Spot_Bike_1");
									go21.SetActive(false);
									GameObject go22          = GameObject.Find("HeliCopter_1");
									go22.SetActive(false);

									GameObject bgirl    = GameObject.Find("GirlCharacter");
									GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject girl23    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    girl23.name          = girl23.name.Replace("whiteGirl(Clone)", "girl");
				                    girl23.gameObject.transform.parent = bgirl.transform;

				                    GameObject girl242    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint9,
				                    		transform.rotation);
				                    girl242.name          = girl242.name.Replace("RedGirl(Clone)","girl2");
									girl242.gameObject.transform.parent = bgirl.transform;

				                    GameObject male25    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    male25.name          = male25.name.Replace("RedMale(Clone)", "male");
									male25.gameObject.transform.parent = bmale.transform;

				                    GameObject male26    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint7,
				                    		transform.rotation);
				                    male26.name          = male26.name.Replace("GreenMale(Clone)","male1");
									male26.gameObject.transform.parent = bmale.transform;

				                    GameObject male27    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint6,
				                    		transform.rotation);
				                    male27.name          = male27.name.Replace("pizzaMale(Clone)", "male2");
									male27.gameObject.transform.parent = bmale.transform;

				                    GameObject police28  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint8,
				                    		transform.rotation);
				                    police28.name        = police28.name.Replace("FatPoliceMan(Clone)", "police1");
									police28.gameObject.transform.parent = bpolice.transform;

				    }else if(levelValue == 3){
									// Stage 3: target 3, start 180, with the same six spawns and
									// points as stage 1.
									LevelTarget = 3;
									Timer.timer = 180f;
									// Hides the same ten vehicles as stage 1, FlyingGreenCar_4
									// included.
									GameObject go12            = GameObject.Find("Taxi_1");
									go12.SetActive(false);
									GameObject go17           = GameObject.Find("FIRE_TRUCK_1");
									go17.SetActive(false);
									GameObject go13           = GameObject.Find("Car_Blue_1");
									go13.SetActive(false);
									GameObject go14           = GameObject.Find("Car_Green_1");
									go14.SetActive(false);
									GameObject go15           = GameObject.Find("SchoolBus_1");
									go15.SetActive(false);
									GameObject go16          = GameObject.Find("FlyingGreenCar_4");
									go16.SetActive(false);
									GameObject go18           = GameObject.Find("Bike");
									go18.SetActive(false);
									GameObject go19          = GameObject.Find("Tank");
									go19.SetActive(false);
									GameObject go20          = GameObject.Find("Spot_Bike_1");
									go20.SetActive(false);
									GameObject go21          = GameObject.Find("HeliCopter_1");
									go21.SetActive(false);

		                            GameObject bgirl    = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject girl3    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    girl3.name          = girl3.name.Replace("whiteGirl(Clone)", "girl");
				                    girl3.gameObject.transform.parent = bgirl.transform;

				                    GameObject girl4    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    girl4.name          = girl4.name.Replace("RedGirl(Clone)","girl2");
									girl4.gameObject.transform.parent = bgirl.transform;

				                    GameObject male5    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    male5.name          = male5.name.Replace("RedMale(Clone)", "male");
									male5.gameObject.transform.parent = bmale.transform;

				                    GameObject male6    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    male6.name          = male6.name.Replace("GreenMale(Clone)","male1");
									male6.gameObject.transform.parent = bmale.transform;

				                    GameObject male7    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    male7.name          = male7.name.Replace("pizzaMale(Clone)", "male2");
									male7.gameObject.transform.parent = bmale.transform;

				                    GameObject police8  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    police8.name        = police8.name.Replace("FatPoliceMan(Clone)", "police1");
									police8.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 4){
									// Stage 4: target 4, start 240. From here on no flying car is
									// hidden; the list is stage 3's list without FlyingGreenCar_4,
									// nine names.
									LevelTarget = 4;
									Timer.timer = 240f;
									GameObject go3290            = GameObject.Find("Taxi_1");
									go3290.SetActive(false);
									GameObject go3291           = GameObject.Find("FIRE_TRUCK_1");
									go3291.SetActive(false);
									GameObject go3292           = GameObject.Find("Car_Blue_1");
									go3292.SetActive(false);
									GameObject go3293           = GameObject.Find("Car_Green_1");
									go3293.SetActive(false);
									GameObject go3294           = GameObject.Find("SchoolBus_1");
									go3294.SetActive(false);
									GameObject go3295          = GameObject.Find("Bike");
									go3295.SetActive(false);
									GameObject go3296          = GameObject.Find("Tank");
									go3296.SetActive(false);
									GameObject go3296_1      = GameObject.Find("Spot_Bike_1");
									go3296_1.SetActive(false);
									GameObject go3297          = GameObject.Find("HeliCopter_1");
									go3297.SetActive(false);

									GameObject bgirl      = GameObject.Find("GirlCharacter");
									GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go3300_4		= (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go3300_4.name          = go3300_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go3300_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go3300_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go3300_5.name          = go3300_5.name.Replace("RedGirl(Clone)","girl2");
									go3300_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go3301    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go3301.name          = go3301.name.Replace("RedMale(Clone)", "male");
									go3301.gameObject.transform.parent = bmale.transform;

				                    GameObject go3302    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go3302.name          = go3302.name.Replace("GreenMale(Clone)","male1");
									go3302.gameObject.transform.parent = bmale.transform;

				                    GameObject go3303    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go3303.name          = go3303.name.Replace("pizzaMale(Clone)", "male2");
									go3303.gameObject.transform.parent = bmale.transform;

				                    GameObject go3304  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go3304.name        = go3304.name.Replace("FatPoliceMan(Clone)", "police1");
									go3304.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 5){
									// Stage 5 is set up exactly like stage 4: target 4, start 240,
									// the same nine hidden vehicles and the same six spawns. Only
									// Update's star lines and reward differ.
									LevelTarget = 4;
									Timer.timer = 240f;
									GameObject go15930            = GameObject.Find("Taxi_1");
									go15930.SetActive(false);
									GameObject go15931           = GameObject.Find("FIRE_TRUCK_1");
									go15931.SetActive(false);
									GameObject go15932           = GameObject.Find("Car_Blue_1");
									go15932.SetActive(false);
									GameObject go15933           = GameObject.Find("Car_Green_1");
									go15933.SetActive(false);
									GameObject go15934           = GameObject.Find("SchoolBus_1");
									go15934.SetActive(false);
									GameObject go15935          = GameObject.Find("Bike");
									go15935.SetActive(false);
									GameObject go15936          = GameObject.Find("Tank");
									go15936.SetActive(false);
									GameObject go15936_1      = GameObject.Find("Spot_Bike_1");
									go15936_1.SetActive(false);
									GameObject go15937          = GameObject.Find("HeliCopter_1");
									go15937.SetActive(false);

									GameObject bgirl      = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go15930_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go15930_4.name          = go15930_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go15930_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go15930_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go15930_5.name          = go15930_5.name.Replace("RedGirl(Clone)","girl2");
									go15930_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go15931_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go15931_1.name          = go15931_1.name.Replace("RedMale(Clone)", "male");
									go15931_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go15931_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go15931_2.name          = go15931_2.name.Replace("GreenMale(Clone)","male1");
									go15931_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go15931_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go15931_3.name          = go15931_3.name.Replace("pizzaMale(Clone)", "male2");
									go15931_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go15931_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go15931_4.name        = go15931_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go15931_4.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 6){
									// Stage 6: target 5, start 240. Spot_Bike_1 is not hidden
									// here, so eight vehicles are deactivated. Spawns match stage
									// 4.
									LevelTarget = 5;
									Timer.timer = 240f;
									GameObject go15939            = GameObject.Find("Taxi_1");
									go15939.SetActive(false);
									GameObject go15940           = GameObject.Find("FIRE_TRUCK_1");
									go15940.SetActive(false);
									GameObject go15941           = GameObject.Find("Car_Blue_1");
									go15941.SetActive(false);
									GameObject go15942           = GameObject.Find("Car_Green_1");
									go15942.SetActive(false);
									GameObject go15943           = GameObject.Find("SchoolBus_1");
									go15943.SetActive(false);
									GameObject go15944          = GameObject.Find("Bike");
									go15944.SetActive(false);
									GameObject go15945          = GameObject.Find("Tank");
									go15945.SetActive(false);
									GameObject go15946          = GameObject.Find("HeliCopter_1");
									go15946.SetActive(false);

									GameObject bgirl      = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go15939_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go15939_4.name          = go15939_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go15939_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go15939_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go15939_5.name          = go15939_5.name.Replace("RedGirl(Clone)","girl2");
									go15939_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go15940_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go15940_1.name          = go15940_1.name.Replace("RedMale(Clone)", "male");
									go15940_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go15940_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go15940_2.name          = go15940_2.name.Replace("GreenMale(Clone)","male1");
									go15940_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go15940_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go15940_3.name          = go15940_3.name.Replace("pizzaMale(Clone)", "male2");
									go15940_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go15940_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go15940_4.name        = go15940_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go15940_4.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 7){
									// Stage 7: target 5, start 300. Bike and Tank stay active from
									// here on, and Spot_Bike_1, left active in stage 6, is hidden
									// again, for seven vehicles.
									LevelTarget = 5;
									Timer.timer = 300f;
									GameObject go1594            = GameObject.Find("Taxi_1");
									go1594.SetActive(false);
									GameObject go1595           = GameObject.Find("FIRE_TRUCK_1");
									go1595.SetActive(false);
									GameObject go1596           = GameObject.Find("Car_Blue_1");
									go1596.SetActive(false);
									GameObject go1597           = GameObject.Find("Car_Green_1");
									go1597.SetActive(false);
									GameObject go1598           = GameObject.Find("SchoolBus_1");
									go1598.SetActive(false);
									GameObject go1599          = GameObject.Find("Spot_Bike_1");
									go1599.SetActive(false);
									GameObject go15911          = GameObject.Find("HeliCopter_1");
									go15911.SetActive(false);

									GameObject bgirl      = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go1594_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go1594_4.name          = go1594_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go1594_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go1594_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go1594_5.name          = go1594_5.name.Replace("RedGirl(Clone)","girl2");
									go1594_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go1595_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go1595_1.name          = go1595_1.name.Replace("RedMale(Clone)", "male");
									go1595_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go1595_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go1595_2.name          = go1595_2.name.Replace("GreenMale(Clone)","male1");
									go1595_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go1595_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go1595_3.name          = go1595_3.name.Replace("pizzaMale(Clone)", "male2");
									go1595_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go1595_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go1595_4.name        = go1595_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go1595_4.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 8){
									// Stage 8: target 6, start 300, with the same seven hidden
									// vehicles and six spawns as stage 7.
									LevelTarget = 6;
									Timer.timer = 300f;
									GameObject go162            = GameObject.Find("Taxi_1");
									go162.SetActive(false);
									GameObject go163           = GameObject.Find("FIRE_TRUCK_1");
									go163.SetActive(false);
									GameObject go164           = GameObject.Find("Car_Blue_1");
									go164.SetActive(false);
									GameObject go165           = GameObject.Find("Car_Green_1");
									go165.SetActive(false);
									GameObject go166           = GameObject.Find("SchoolBus_1");
									go166.SetActive(false);
									GameObject go167          = GameObject.Find("Spot_Bike_1");
									go167.SetActive(false);
									GameObject go168          = GameObject.Find("HeliCopter_1");
									go168.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go162_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go162_4.name          = go162_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go162_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go162_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go162_5.name          = go162_5.name.Replace("RedGirl(Clone)","girl2");
									go162_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go163_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go163_1.name          = go163_1.name.Replace("RedMale(Clone)", "male");
									go163_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go163_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go163_2.name          = go163_2.name.Replace("GreenMale(Clone)","male1");
									go163_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go163_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go163_3.name          = go163_3.name.Replace("pizzaMale(Clone)", "male2");
									go163_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go163_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go163_4.name        = go163_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go163_4.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 9){
									// Stage 9 repeats stage 8's setup: target 6, start 300.
									LevelTarget = 6;
									Timer.timer = 300f;
									GameObject go16518            = GameObject.Find("Taxi_1");
									go16518.SetActive(false);
									GameObject go16519           = GameObject.Find("FIRE_TRUCK_1");
									go16519.SetActive(false);
									GameObject go16520           = GameObject.Find("Car_Blue_1");
									go16520.SetActive(false);
									GameObject go16521           = GameObject.Find("Car_Green_1");
									go16521.SetActive(false);
									GameObject go16522           = GameObject.Find("SchoolBus_1");
									go16522.SetActive(false);
									GameObject go16523          = GameObject.Find("Spot_Bike_1");
									go16523.SetActive(false);
									GameObject go16524          = GameObject.Find("HeliCopter_1");
									go16524.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go16518_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go16518_4.name          = go16518_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go16518_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go16518_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go16518_5.name          = go16518_5.name.Replace("RedGirl(Clone)","girl2");
									go16518_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go16519_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go16519_1.name          = go16519_1.name.Replace("RedMale(Clone)", "male");
									go16519_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go16519_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go16519_2.name          = go16519_2.name.Replace("GreenMale(Clone)","male1");
									go16519_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go16519_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go16519_3.name          = go16519_3.name.Replace("pizzaMale(Clone)", "male2");
									go16519_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go16519_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go16519_4.name        = go16519_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go16519_4.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 10){
									// Stage 10: target 7, start 360. It hides the same seven
									// vehicles as stages 7–9 and adds a seventh character, a
									// second police prefab.
									LevelTarget = 7;
									Timer.timer = 360f;
									GameObject go19            = GameObject.Find("Taxi_1");
									go19.SetActive(false);
									GameObject go181           = GameObject.Find("FIRE_TRUCK_1");
									go181.SetActive(false);
									GameObject go191           = GameObject.Find("Car_Blue_1");
									go191.SetActive(false);
									GameObject go201          = GameObject.Find("Car_Green_1");
									go201.SetActive(false);
									GameObject go211           = GameObject.Find("SchoolBus_1");
									go211.SetActive(false);
									GameObject go221          = GameObject.Find("Spot_Bike_1");
									go221.SetActive(false);
									GameObject go231          = GameObject.Find("HeliCopter_1");
									go231.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go19_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go19_4.name          = go19_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go19_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go19_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go19_5.name          = go19_5.name.Replace("RedGirl(Clone)","girl2");
									go19_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go20_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go20_1.name          = go20_1.name.Replace("RedMale(Clone)", "male");
									go20_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go20_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go20_2.name          = go20_2.name.Replace("GreenMale(Clone)","male1");
									go20_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go20_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go20_3.name          = go20_3.name.Replace("pizzaMale(Clone)", "male2");
									go20_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go20_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go20_4.name        = go20_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go20_4.gameObject.transform.parent = bpolice.transform;

									// Second police instance, renamed police2 and placed at
									// CarPoint9. Every stage from 10 to 30 includes it.
									GameObject go21_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go21_4.name        = go21_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go21_4.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 11){
									// Stage 11: target 7, start 360. Spot_Bike_1 stays active,
									// leaving six hidden vehicles. Spawns match stage 10.
									LevelTarget = 7;
									Timer.timer = 360f;
									GameObject go222            = GameObject.Find("Taxi_1");
									go222.SetActive(false);
									GameObject go223           = GameObject.Find("FIRE_TRUCK_1");
									go223.SetActive(false);
									GameObject go224           = GameObject.Find("Car_Blue_1");
									go224.SetActive(false);
									GameObject go225           = GameObject.Find("Car_Green_1");
									go225.SetActive(false);
									GameObject go226           = GameObject.Find("SchoolBus_1");
									go226.SetActive(false);
									GameObject go227          = GameObject.Find("HeliCopter_1");
									go227.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go22_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go22_4.name          = go22_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go22_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go22_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go22_5.name          = go22_5.name.Replace("RedGirl(Clone)","girl2");
									go22_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go23_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go23_1.name          = go23_1.name.Replace("RedMale(Clone)", "male");
									go23_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go23_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go23_2.name          = go23_2.name.Replace("GreenMale(Clone)","male1");
									go23_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go23_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go23_3.name          = go23_3.name.Replace("pizzaMale(Clone)", "male2");
									go23_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go23_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go23_4.name        = go23_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go23_4.gameObject.transform.parent = bpolice.transform;

									GameObject go24_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go24_4.name        = go24_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go24_4.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 12){

						// Stage 12: target 8, start 360, with the same six hidden vehicles and
						// seven spawns as stage 11.
						LevelTarget = 8;
									Timer.timer = 360f;
									GameObject go244            = GameObject.Find("Taxi_1");

									go244.SetActive(false);
									GameObject go25           = GameObject.Find("FIRE_TRUCK_1");
									go25.SetActive(false);
									GameObject go26           = GameObject.Find("Car_Blue_1");
									go26.SetActive(false);
									GameObject go27           = GameObject.Find("Car_Green_1");
									go27.SetActive(false);
									GameObject go28           = GameObject.Find("SchoolBus_1");
									go28.SetActive(false);
									GameObject go29          = GameObject.Find("HeliCopter_1");
									go29.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go24_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go24_4.name          = go24_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go24_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go24_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go24_5.name          = go24_5.name.Replace("RedGirl(Clone)","girl2");
									go24_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go25_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go25_1.name          = go25_1.name.Replace("RedMale(Clone)", "male");
									go25_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go25_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go25_2.name          = go25_2.name.Replace("GreenMale(Clone)","male1");
									go25_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go25_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go25_3.name          = go25_3.name.Replace("pizzaMale(Clone)", "male2");
									go25_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go26_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go26_4.name        = go26_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go26_4.gameObject.transform.parent = bpolice.transform;

									GameObject go27_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go27_4.name        = go27_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go27_4.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 13){
									// Stage 13: target 8, start 360. Car_Blue_1 is no longer
									// hidden, so five vehicles are deactivated.
									LevelTarget = 8;
									Timer.timer = 360f;
									GameObject go277            = GameObject.Find("Taxi_1");
									go277.SetActive(false);
									GameObject go278           = GameObject.Find("FIRE_TRUCK_1");
									go278.SetActive(false);
									GameObject go279           = GameObject.Find("Car_Green_1");
									go279.SetActive(false);
									GameObject go2710           = GameObject.Find("SchoolBus_1");
									go2710.SetActive(false);
									GameObject go2711          = GameObject.Find("HeliCopter_1");
									go2711.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go25_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go25_4.name          = go25_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go25_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go25_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go25_5.name          = go25_5.name.Replace("RedGirl(Clone)","girl2");
									go25_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go26_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go26_1.name          = go26_1.name.Replace("RedMale(Clone)", "male");
									go26_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go26_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go26_2.name          = go26_2.name.Replace("GreenMale(Clone)","male1");
									go26_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go26_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go26_3.name          = go26_3.name.Replace("pizzaMale(Clone)", "male2");
									go26_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go27_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go27_4.name        = go27_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go27_4.gameObject.transform.parent = bpolice.transform;

									GameObject go28_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go28_4.name        = go28_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go28_4.gameObject.transform.parent = bpolice.transform;

				                    // Third police instance, police3 at CarPoint6, present in
				                    // every stage from 13 on. With it stage 13 spawns eight
				                    // characters.
				                    GameObject go29_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go29_4.name        = go29_4.name.Replace("FatPoliceMan(Clone)", "police3");
									go29_4.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 14){
									// Stage 14: target 9, start 360, with the same five hidden
									// vehicles as stage 13.
									LevelTarget = 9;
									Timer.timer = 360f;
									GameObject go3011            = GameObject.Find("Taxi_1");
									go3011.SetActive(false);
									GameObject go3021           = GameObject.Find("FIRE_TRUCK_1");
									go3021.SetActive(false);
									GameObject go3031           = GameObject.Find("Car_Green_1");
									go3031.SetActive(false);
									GameObject go3041           = GameObject.Find("SchoolBus_1");
									go3041.SetActive(false);
									GameObject go3051          = GameObject.Find("HeliCopter_1");
									go3051.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go26_1_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go26_1_4.name          = go26_1_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go26_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go26_1_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go26_1_5.name          = go26_1_5.name.Replace("RedGirl(Clone)","girl2");
									go26_1_5.gameObject.transform.parent = bgirl.transform;

				                    // Second RedGirl, renamed girl3 and placed at CarPoint7. With
				                    // it stage 14 spawns nine characters, and every later stage
				                    // keeps it.
				                    GameObject go26_1_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go26_1_6.name          = go26_1_6.name.Replace("RedGirl(Clone)","girl3");
									go26_1_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go27_1_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go27_1_1.name          = go27_1_1.name.Replace("RedMale(Clone)", "male");
									go27_1_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go27_1_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go27_1_2.name          = go27_1_2.name.Replace("GreenMale(Clone)","male1");
									go27_1_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go27_1_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go27_1_3.name          = go27_1_3.name.Replace("pizzaMale(Clone)", "male2");
									go27_1_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go28_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go28_1_4.name        = go28_1_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go28_1_4.gameObject.transform.parent = bpolice.transform;

									GameObject go29_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go29_1_4.name        = go29_1_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go29_1_4.gameObject.transform.parent = bpolice.transform;

				                    GameObject go29_1_5  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go29_1_5.name        = go29_1_5.name.Replace("FatPoliceMan(Clone)", "police3");
									go29_1_5.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 15){
									// Stage 15 repeats stage 14's setup: target 9, start 360, five
									// hidden vehicles.
									LevelTarget = 9;
									Timer.timer = 360f;
									GameObject go30           = GameObject.Find("Taxi_1");
									go30.SetActive(false);
									GameObject go311          = GameObject.Find("FIRE_TRUCK_1");
									go311.SetActive(false);
									GameObject go321           = GameObject.Find("Car_Green_1");
									go321.SetActive(false);
									GameObject go331           = GameObject.Find("SchoolBus_1");
									go331.SetActive(false);
									GameObject go341           = GameObject.Find("HeliCopter_1");
									go341.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go27_1_1_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go27_1_1_4.name          = go27_1_1_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go27_1_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go27_1_1_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go27_1_1_5.name          = go27_1_1_5.name.Replace("RedGirl(Clone)","girl2");
									go27_1_1_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go27_1_1_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go27_1_1_6.name          = go27_1_1_6.name.Replace("RedGirl(Clone)","girl3");
									go27_1_1_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go28_1_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go28_1_1.name          = go28_1_1.name.Replace("RedMale(Clone)", "male");
									go28_1_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go28_1_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go28_1_2.name          = go28_1_2.name.Replace("GreenMale(Clone)","male1");
									go28_1_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go28_1_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go28_1_3.name          = go28_1_3.name.Replace("pizzaMale(Clone)", "male2");
									go28_1_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go29_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go29_1_4.name        = go29_1_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go29_1_4.gameObject.transform.parent = bpolice.transform;

									GameObject go30_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go30_1_4.name        = go30_1_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go30_1_4.gameObject.transform.parent = bpolice.transform;

				                    GameObject go30_1_5  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go30_1_5.name        = go30_1_5.name.Replace("FatPoliceMan(Clone)", "police3");
									go30_1_5.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 16){
									// Stage 16: target 10, start 360. Only Taxi_1, Car_Green_1 and
									// SchoolBus_1 are hidden, so FIRE_TRUCK_1 and HeliCopter_1
									// stay active in this and every later stage.
									LevelTarget = 10;
									Timer.timer = 360f;
									GameObject go311_1            = GameObject.Find("Taxi_1");
									go311_1.SetActive(false);
									GameObject go321_1           = GameObject.Find("Car_Green_1");
									go321_1.SetActive(false);
									GameObject go331_1           = GameObject.Find("SchoolBus_1");
									go331_1.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go31_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go31_4.name          = go31_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go31_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go31_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go31_5.name          = go31_5.name.Replace("RedGirl(Clone)","girl2");
									go31_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go31_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go31_6.name          = go31_6.name.Replace("RedGirl(Clone)","girl3");
									go31_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go32_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go32_1.name          = go32_1.name.Replace("RedMale(Clone)", "male");
									go32_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go32_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go32_2.name          = go32_2.name.Replace("GreenMale(Clone)","male1");
									go32_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go32_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go32_3.name          = go32_3.name.Replace("pizzaMale(Clone)", "male2");
									go32_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go33_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go33_4.name        = go33_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go33_4.gameObject.transform.parent = bpolice.transform;

									GameObject go34_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go34_4.name        = go34_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go34_4.gameObject.transform.parent = bpolice.transform;

				                    GameObject go35_5  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go35_5.name        = go35_5.name.Replace("FatPoliceMan(Clone)", "police3");
									go35_5.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 17){
									// Stage 17 repeats stage 16: target 10, start 360, three
									// hidden vehicles.
									LevelTarget = 10;
									Timer.timer = 360f;
									GameObject go36           = GameObject.Find("Taxi_1");
									go36.SetActive(false);
									GameObject go371          = GameObject.Find("Car_Green_1");
									go371.SetActive(false);
									GameObject go381           = GameObject.Find("SchoolBus_1");
									go381.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go31_1_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go31_1_4.name          = go31_1_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go31_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go31_1_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go31_1_5.name          = go31_1_5.name.Replace("RedGirl(Clone)","girl2");
									go31_1_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go31_1_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go31_1_6.name          = go31_1_6.name.Replace("RedGirl(Clone)","girl3");
									go31_1_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go32_1_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go32_1_1.name          = go32_1_1.name.Replace("RedMale(Clone)", "male");
									go32_1_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go32_1_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go32_1_2.name          = go32_1_2.name.Replace("GreenMale(Clone)","male1");
									go32_1_2.gameObject.transform.parent = bmale.transform;

				                    GameObject go32_1_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go32_1_3.name          = go32_1_3.name.Replace("pizzaMale(Clone)", "male2");
									go32_1_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go33_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go33_1_4.name        = go33_1_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go33_1_4.gameObject.transform.parent = bpolice.transform;

									GameObject go34_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go34_1_4.name        = go34_1_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go34_1_4.gameObject.transform.parent = bpolice.transform;

				                    GameObject go35_1_5  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go35_1_5.name        = go35_1_5.name.Replace("FatPoliceMan(Clone)", "police3");
									go35_1_5.gameObject.transform.parent = bpolice.transform;

				    }else if(levelValue == 18){
										// Stage 18: target 11, start 360, with the same three
										// hidden vehicles. It adds one more male.
										LevelTarget = 11;
									Timer.timer = 360f;
									GameObject go36_1           = GameObject.Find("Taxi_1");
									go36_1.SetActive(false);
									GameObject go37_1          = GameObject.Find("Car_Green_1");
									go37_1.SetActive(false);
									GameObject go38_1           = GameObject.Find("SchoolBus_1");
									go38_1.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go31_1_1_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go31_1_1_4.name          = go31_1_1_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go31_1_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go31_1_1_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go31_1_1_5.name          = go31_1_1_5.name.Replace("RedGirl(Clone)","girl2");
									go31_1_1_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go31_1_1_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go31_1_1_6.name          = go31_1_1_6.name.Replace("RedGirl(Clone)","girl3");
									go31_1_1_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go32_1_1_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go32_1_1_1.name          = go32_1_1_1.name.Replace("RedMale(Clone)", "male");
									go32_1_1_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go32_1_1_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go32_1_1_2.name          = go32_1_1_2.name.Replace("GreenMale(Clone)","male1");
									go32_1_1_2.gameObject.transform.parent = bmale.transform;

									// Second GreenMale, renamed male3 and placed at CarPoint8.
									// Every later stage keeps it.
									GameObject go32_1_1_3    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go32_1_1_3.name          = go32_1_1_3.name.Replace("GreenMale(Clone)","male3");
									go32_1_1_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go32_1_1_4    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go32_1_1_4.name          = go32_1_1_4.name.Replace("pizzaMale(Clone)", "male2");
									go32_1_1_4.gameObject.transform.parent = bmale.transform;

				                    GameObject go33_1_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go33_1_1_4.name        = go33_1_1_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go33_1_1_4.gameObject.transform.parent = bpolice.transform;

									GameObject go34_1_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go34_1_1_4.name        = go34_1_1_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go34_1_1_4.gameObject.transform.parent = bpolice.transform;

				                    GameObject go35_1_1_5  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go35_1_1_5.name        = go35_1_1_5.name.Replace("FatPoliceMan(Clone)", "police3");
									go35_1_1_5.gameObject.transform.parent = bpolice.transform;

				    }else if(levelValue == 19){
									// Stage 19: target 11, start 420. SchoolBus_1 stays active;
									// only Taxi_1 and Car_Green_1 are hidden.
									LevelTarget = 11;
									Timer.timer = 420f;
									GameObject go37           = GameObject.Find("Taxi_1");
									go37.SetActive(false);
									GameObject go371          = GameObject.Find("Car_Green_1");
									go371.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go37_1_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go37_1_4.name          = go37_1_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go37_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go37_1_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go37_1_5.name          = go37_1_5.name.Replace("RedGirl(Clone)","girl2");
									go37_1_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go37_1_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go37_1_6.name          = go37_1_6.name.Replace("RedGirl(Clone)","girl3");
									go37_1_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go38_1_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go38_1_1.name          = go38_1_1.name.Replace("RedMale(Clone)", "male");
									go38_1_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go38_1_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go38_1_2.name          = go38_1_2.name.Replace("GreenMale(Clone)","male1");
									go38_1_2.gameObject.transform.parent = bmale.transform;

									GameObject go38_1_3    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go38_1_3.name          = go38_1_3.name.Replace("GreenMale(Clone)","male3");
									go38_1_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go38_1_4    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go38_1_4.name          = go38_1_4.name.Replace("pizzaMale(Clone)", "male2");
									go38_1_4.gameObject.transform.parent = bmale.transform;

				                    GameObject go39_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go39_1_4.name        = go39_1_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go39_1_4.gameObject.transform.parent = bpolice.transform;

									GameObject go40_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go40_1_4.name        = go40_1_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go40_1_4.gameObject.transform.parent = bpolice.transform;

				                    GameObject go41_1_5  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go41_1_5.name        = go41_1_5.name.Replace("FatPoliceMan(Clone)", "police3");
									go41_1_5.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 20){
									// Stage 20: target 12, start 420, with the same two hidden
									// vehicles. It adds a fourth male.
									LevelTarget = 12;
									Timer.timer = 420f;
									GameObject go38           = GameObject.Find("Taxi_1");
									go38.SetActive(false);
									GameObject go39          = GameObject.Find("Car_Green_1");
									go39.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go371_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go371_4.name          = go371_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go371_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go371_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go371_5.name          = go371_5.name.Replace("RedGirl(Clone)","girl2");
									go371_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go371_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go371_6.name          = go371_6.name.Replace("RedGirl(Clone)","girl3");
									go371_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go381_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go381_1.name          = go381_1.name.Replace("RedMale(Clone)", "male");
									go381_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go381_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go381_2.name          = go381_2.name.Replace("GreenMale(Clone)","male1");
									go381_2.gameObject.transform.parent = bmale.transform;

									GameObject go381_3    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go381_3.name          = go381_3.name.Replace("GreenMale(Clone)","male3");
									go381_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go381_4    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go381_4.name          = go381_4.name.Replace("pizzaMale(Clone)", "male2");
									go381_4.gameObject.transform.parent = bmale.transform;

									// Second pizzaMale, renamed male4 and placed at CarPoint2.
									// Every stage from 20 on includes it.
									GameObject go381_4_1    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go381_4_1.name          = go381_4_1.name.Replace("pizzaMale(Clone)", "male4");
									go381_4_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go391_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go391_4.name        = go391_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go391_4.gameObject.transform.parent = bpolice.transform;

									GameObject go401_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go401_4.name        = go401_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go401_4.gameObject.transform.parent = bpolice.transform;

				                    GameObject go411_5  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go411_5.name        = go411_5.name.Replace("FatPoliceMan(Clone)", "police3");
									go411_5.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 21){
									// Stage 21 repeats stage 20: target 12, start 420.
									LevelTarget = 12;
									Timer.timer = 420f;
									GameObject go41_1           = GameObject.Find("Taxi_1");
									go41_1.SetActive(false);
									GameObject go42_1         = GameObject.Find("Car_Green_1");
									go42_1.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go371_1_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go371_1_4.name          = go371_1_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go371_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go371_1_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go371_1_5.name          = go371_1_5.name.Replace("RedGirl(Clone)","girl2");
									go371_1_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go371_1_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go371_1_6.name          = go371_1_6.name.Replace("RedGirl(Clone)","girl3");
									go371_1_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go381_1_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go381_1_1.name          = go381_1_1.name.Replace("RedMale(Clone)", "male");
									go381_1_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go381_1_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go381_1_2.name          = go381_1_2.name.Replace("GreenMale(Clone)","male1");
									go381_1_2.gameObject.transform.parent = bmale.transform;

									GameObject go381_1_3    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go381_1_3.name          = go381_1_3.name.Replace("GreenMale(Clone)","male3");
									go381_1_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go381_1_4    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go381_1_4.name          = go381_1_4.name.Replace("pizzaMale(Clone)", "male2");
									go381_1_4.gameObject.transform.parent = bmale.transform;

									GameObject go381_1_4_1    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go381_1_4_1.name          = go381_1_4_1.name.Replace("pizzaMale(Clone)", "male4");
									go381_1_4_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go391_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go391_1_4.name        = go391_1_4.name.Replace("FatPoliceMan(Clone)", "police1");
									go391_1_4.gameObject.transform.parent = bpolice.transform;

									GameObject go401_1_4  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go401_1_4.name        = go401_1_4.name.Replace("FatPoliceMan(Clone)", "police2");
									go401_1_4.gameObject.transform.parent = bpolice.transform;

				                    GameObject go411_1_5  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go411_1_5.name        = go411_1_5.name.Replace("FatPoliceMan(Clone)", "police3");
									go411_1_5.gameObject.transform.parent = bpolice.transform;

				            }else if(levelValue == 22){
									// Stage 22: target 13, start 480. Only Car_Green_1 is hidden;
									// Taxi_1 stays active from here on.
									LevelTarget = 13;
									Timer.timer = 480f;
									GameObject go44_1         = GameObject.Find("Car_Green_1");
									go44_1.SetActive(false);

									GameObject bgirl            = GameObject.Find("GirlCharacter");
			  						GameObject bmale           = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go44_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go44_4.name          = go44_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go44_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go44_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go44_5.name          = go44_5.name.Replace("RedGirl(Clone)","girl2");
									go44_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go44_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go44_6.name          = go44_6.name.Replace("RedGirl(Clone)","girl3");
									go44_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go45_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go45_1.name          = go45_1.name.Replace("RedMale(Clone)", "male");
									go45_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go45_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go45_2.name          = go45_2.name.Replace("GreenMale(Clone)","male1");
									go45_2.gameObject.transform.parent = bmale.transform;

									GameObject go45_3    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go45_3.name          = go45_3.name.Replace("GreenMale(Clone)","male3");
									go45_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go45_4    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go45_4.name          = go45_4.name.Replace("pizzaMale(Clone)", "male2");
									go45_4.gameObject.transform.parent = bmale.transform;

									GameObject go45_4_1    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go45_4_1.name          = go45_4_1.name.Replace("pizzaMale(Clone)", "male4");
									go45_4_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go46  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go46.name        = go46.name.Replace("FatPoliceMan(Clone)", "police1");
									go46.gameObject.transform.parent = bpolice.transform;

									GameObject go47  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go47.name        = go47.name.Replace("FatPoliceMan(Clone)", "police2");
									go47.gameObject.transform.parent = bpolice.transform;

				                    GameObject go48  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go48.name        = go48.name.Replace("FatPoliceMan(Clone)", "police3");
									go48.gameObject.transform.parent = bpolice.transform;

				    }else if(levelValue == 23){
									// Stage 23: target 13, start 480, one hidden vehicle. A second
									// whiteGirl joins the girls.
									LevelTarget = 13;
									Timer.timer = 480f;
									GameObject go49_1         = GameObject.Find("Car_Green_1");
									go49_1.SetActive(false);

									GameObject bgirl     = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");
				                    GameObject go52    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go52.name          = go52.name.Replace("whiteGirl(Clone)", "girl");
				                    go52.gameObject.transform.parent = bgirl.transform;

				                    // Second whiteGirl, renamed gir1 and placed at CarPoint8.
				                    // Stages 23 to 30 all include it.
				                    GameObject go53    = (GameObject)Instantiate(Resources.Load("whiteGirl"),CarPoint8,
				                    		transform.rotation);
				                    go53.name          = go53.name.Replace("whiteGirl(Clone)","gir1");
									go53.gameObject.transform.parent = bgirl.transform;

				                    GameObject go49_4    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go49_4.name          = go49_4.name.Replace("RedGirl(Clone)","girl2");
									go49_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go50_1    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go50_1.name          = go50_1.name.Replace("RedGirl(Clone)","girl3");
									go50_1.gameObject.transform.parent = bgirl.transform;

				                    GameObject go50_3    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go50_3.name          = go50_3.name.Replace("RedMale(Clone)", "male");
									go50_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go50_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go50_2.name          = go50_2.name.Replace("GreenMale(Clone)","male1");
									go50_2.gameObject.transform.parent = bmale.transform;

									GameObject go51_3    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go51_3.name          = go51_3.name.Replace("GreenMale(Clone)","male3");
									go51_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go51_4    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go51_4.name          = go51_4.name.Replace("pizzaMale(Clone)", "male2");
									go51_4.gameObject.transform.parent = bmale.transform;

									GameObject go51_4_1    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go51_4_1.name          = go51_4_1.name.Replace("pizzaMale(Clone)", "male4");
									go51_4_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go52_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go52_1.name        = go52_1.name.Replace("FatPoliceMan(Clone)", "police1");
									go52_1.gameObject.transform.parent = bpolice.transform;

									GameObject go53_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go53_1.name        = go53_1.name.Replace("FatPoliceMan(Clone)", "police2");
									go53_1.gameObject.transform.parent = bpolice.transform;

				                    GameObject go54_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go54_1.name        = go54_1.name.Replace("FatPoliceMan(Clone)", "police3");
									go54_1.gameObject.transform.parent = bpolice.transform;

				    }else if(levelValue == 24){
									// Stage 24 repeats stage 23's setup: target 13, start 480,
									// Car_Green_1 hidden.
									LevelTarget = 13;
									Timer.timer = 480f;
									GameObject go511         = GameObject.Find("Car_Green_1");
									go511.SetActive(false);

									GameObject bgirl= GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");

				                    GameObject go52_1    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go52_1.name          = go52_1.name.Replace("whiteGirl(Clone)", "girl");
				                    go52_1.gameObject.transform.parent = bgirl.transform;

				                    GameObject go52_2    = (GameObject)Instantiate(Resources.Load("whiteGirl"),CarPoint8,
				                    		transform.rotation);
				                    go52_2.name          = go52_2.name.Replace("whiteGirl(Clone)","gir1");
									go52_2.gameObject.transform.parent = bgirl.transform;

				                    GameObject go52_4    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go52_4.name          = go52_4.name.Replace("RedGirl(Clone)","girl2");
									go52_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go53_2    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go53_2.name          = go53_2.name.Replace("RedGirl(Clone)","girl3");
									go53_2.gameObject.transform.parent = bgirl.transform;

				                    GameObject go54    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go54.name          = go54.name.Replace("RedMale(Clone)", "male");
									go54.gameObject.transform.parent = bmale.transform;

				                    GameObject go53_2_2    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go53_2_2.name          = go53_2_2.name.Replace("GreenMale(Clone)","male1");
									go53_2_2.gameObject.transform.parent = bmale.transform;

									GameObject go54_3    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go54_3.name          = go54_3.name.Replace("GreenMale(Clone)","male3");
									go54_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go54_4    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go54_4.name          = go54_4.name.Replace("pizzaMale(Clone)", "male2");
									go54_4.gameObject.transform.parent = bmale.transform;

									GameObject go55    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go55.name          = go55.name.Replace("pizzaMale(Clone)", "male4");
									go55.gameObject.transform.parent = bmale.transform;

				                    GameObject go56  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go56.name        = go56.name.Replace("FatPoliceMan(Clone)", "police1");
									go56.gameObject.transform.parent = bpolice.transform;

									GameObject go57  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go57.name        = go57.name.Replace("FatPoliceMan(Clone)", "police2");
									go57.gameObject.transform.parent = bpolice.transform;

				                    GameObject go58  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go58.name        = go58.name.Replace("FatPoliceMan(Clone)", "police3");
									go58.gameObject.transform.parent = bpolice.transform;

				    }else if(levelValue == 25){
									// Stage 25 repeats it once more: target 13, start 480.
									LevelTarget = 13;
									Timer.timer = 480f;
									GameObject go511_1         = GameObject.Find("Car_Green_1");
									go511_1.SetActive(false);

									GameObject bgirl = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");

				                    GameObject go52_1_1    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go52_1_1.name          = go52_1_1.name.Replace("whiteGirl(Clone)", "girl");
				                    go52_1_1.gameObject.transform.parent = bgirl.transform;

				                    GameObject go52_1_2    = (GameObject)Instantiate(Resources.Load("whiteGirl"),CarPoint8,
				                    		transform.rotation);
				                    go52_1_2.name          = go52_1_2.name.Replace("whiteGirl(Clone)","gir1");
									go52_1_2.gameObject.transform.parent = bgirl.transform;

				                    GameObject go52_1_4    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go52_1_4.name          = go52_1_4.name.Replace("RedGirl(Clone)","girl2");
									go52_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go53_1_2    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go53_1_2.name          = go53_1_2.name.Replace("RedGirl(Clone)","girl3");
									go53_1_2.gameObject.transform.parent = bgirl.transform;

				                    GameObject go54_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go54_1.name          = go54_1.name.Replace("RedMale(Clone)", "male");
									go54_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go53_2_2_1    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go53_2_2_1.name          = go53_2_2_1.name.Replace("GreenMale(Clone)","male1");
									go53_2_2_1.gameObject.transform.parent = bmale.transform;

									GameObject go54_3_1    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go54_3_1.name          = go54_3_1.name.Replace("GreenMale(Clone)","male3");
									go54_3_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go54_4_1    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go54_4_1.name          = go54_4_1.name.Replace("pizzaMale(Clone)", "male2");
									go54_4_1.gameObject.transform.parent = bmale.transform;

									GameObject go55_1    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go55_1.name          = go55_1.name.Replace("pizzaMale(Clone)", "male4");
									go55_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go56_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go56_1.name        = go56_1.name.Replace("FatPoliceMan(Clone)", "police1");
									go56_1.gameObject.transform.parent = bpolice.transform;

									GameObject go57_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go57_1.name        = go57_1.name.Replace("FatPoliceMan(Clone)", "police2");
									go57_1.gameObject.transform.parent = bpolice.transform;

				                    GameObject go58_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go58_1.name        = go58_1.name.Replace("FatPoliceMan(Clone)", "police3");
									go58_1.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 26){
									// Stage 26: target 14, start 480. No vehicle is hidden from
									// this stage on, so every vehicle active in the scene stays
									// active.
									LevelTarget = 14;
									Timer.timer = 480f;
									GameObject bgirl         = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");

				                    GameObject go56_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go56_4.name          = go56_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go56_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go57_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"),CarPoint8,
				                    		transform.rotation);
				                    go57_4.name          = go57_4.name.Replace("whiteGirl(Clone)","gir1");
									go57_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go58_4    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go58_4.name          = go58_4.name.Replace("RedGirl(Clone)","girl2");
									go58_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go59_4    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go59_4.name          = go59_4.name.Replace("RedGirl(Clone)","girl3");
									go59_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go60    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go60.name          = go60.name.Replace("RedMale(Clone)", "male");
									go60.gameObject.transform.parent = bmale.transform;

				                    GameObject go61    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go61.name          = go61.name.Replace("GreenMale(Clone)","male1");
									go61.gameObject.transform.parent = bmale.transform;

									GameObject go62    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go62.name          = go62.name.Replace("GreenMale(Clone)","male3");
									go62.gameObject.transform.parent = bmale.transform;

				                    GameObject go63    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go63.name          = go63.name.Replace("pizzaMale(Clone)", "male2");
									go63.gameObject.transform.parent = bmale.transform;

									GameObject go64    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go64.name          = go64.name.Replace("pizzaMale(Clone)", "male4");
									go64.gameObject.transform.parent = bmale.transform;

				                    GameObject go65  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go65.name        = go65.name.Replace("FatPoliceMan(Clone)", "police1");
									go65.gameObject.transform.parent = bpolice.transform;

									GameObject go66  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go66.name        = go66.name.Replace("FatPoliceMan(Clone)", "police2");
									go66.gameObject.transform.parent = bpolice.transform;

				                    GameObject go67  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go67.name        = go67.name.Replace("FatPoliceMan(Clone)", "police3");
									go67.gameObject.transform.parent = bpolice.transform;

				    }else if(levelValue == 27){
									// Stage 27: target 14, start 540, with the same spawns as
									// stage 26.
									LevelTarget = 14;
									Timer.timer = 540f;
									GameObject bgirl         = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");

				                    GameObject go6_5_1    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go6_5_1.name          = go6_5_1.name.Replace("whiteGirl(Clone)", "girl");
				                    go6_5_1.gameObject.transform.parent = bgirl.transform;

				                    GameObject go7_4_1    = (GameObject)Instantiate(Resources.Load("whiteGirl"),CarPoint8,
				                    		transform.rotation);
				                    go7_4_1.name          = go7_4_1.name.Replace("whiteGirl(Clone)","gir1");
									go7_4_1.gameObject.transform.parent = bgirl.transform;

				                    GameObject go8_5_4    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go8_5_4.name          = go8_5_4.name.Replace("RedGirl(Clone)","girl2");
									go8_5_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go9_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go9_6.name          = go9_6.name.Replace("RedGirl(Clone)","girl3");
									go9_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go10_4    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go10_4.name          = go10_4.name.Replace("RedMale(Clone)", "male");
									go10_4.gameObject.transform.parent = bmale.transform;

				                    GameObject go11_4    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go11_4.name          = go11_4.name.Replace("GreenMale(Clone)","male1");
									go11_4.gameObject.transform.parent = bmale.transform;

									GameObject go12_4    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go12_4.name          = go12_4.name.Replace("GreenMale(Clone)","male3");
									go12_4.gameObject.transform.parent = bmale.transform;

				                    GameObject go13_4    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go13_4.name          = go13_4.name.Replace("pizzaMale(Clone)", "male2");
									go13_4.gameObject.transform.parent = bmale.transform;

									GameObject go14_3    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go14_3.name          = go14_3.name.Replace("pizzaMale(Clone)", "male4");
									go14_3.gameObject.transform.parent = bmale.transform;

				                    GameObject go15_3  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go15_3.name        = go15_3.name.Replace("FatPoliceMan(Clone)", "police1");
									go15_3.gameObject.transform.parent = bpolice.transform;

									GameObject go16_3  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go16_3.name        = go16_3.name.Replace("FatPoliceMan(Clone)", "police2");
									go16_3.gameObject.transform.parent = bpolice.transform;

				                    GameObject go17_3  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go17_3.name        = go17_3.name.Replace("FatPoliceMan(Clone)", "police3");
									go17_3.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 28){
									// Stage 28 repeats stage 27: target 14, start 540.
									LevelTarget = 14;
									Timer.timer = 540f;
									GameObject bgirl         = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");

				                    GameObject go6_5_1_1_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go6_5_1_1_4.name          = go6_5_1_1_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go6_5_1_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go7_4_1_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"),CarPoint8,
				                    		transform.rotation);
				                    go7_4_1_4.name          = go7_4_1_4.name.Replace("whiteGirl(Clone)","gir1");
									go7_4_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go8_5_1_4    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go8_5_1_4.name          = go8_5_1_4.name.Replace("RedGirl(Clone)","girl2");
									go8_5_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go9_6_1     = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go9_6_1.name          = go9_6_1.name.Replace("RedGirl(Clone)","girl3");
									go9_6_1.gameObject.transform.parent = bgirl.transform;

				                    GameObject go10_4_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go10_4_1.name          = go10_4_1.name.Replace("RedMale(Clone)", "male");
									go10_4_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go11_4_1    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go11_4_1.name          = go11_4_1.name.Replace("GreenMale(Clone)","male1");
									go11_4_1.gameObject.transform.parent = bmale.transform;

									GameObject go12_4_1    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go12_4_1.name          = go12_4_1.name.Replace("GreenMale(Clone)","male3");
									go12_4_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go13_4_1    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go13_4_1.name          = go13_4_1.name.Replace("pizzaMale(Clone)", "male2");
									go13_4_1.gameObject.transform.parent = bmale.transform;

									GameObject go14_3_1   = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go14_3_1.name          = go14_3_1.name.Replace("pizzaMale(Clone)", "male4");
									go14_3_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go15_3_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go15_3_1.name        = go15_3_1.name.Replace("FatPoliceMan(Clone)", "police1");
									go15_3_1.gameObject.transform.parent = bpolice.transform;

									GameObject go16_3_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go16_3_1.name        = go16_3_1.name.Replace("FatPoliceMan(Clone)", "police2");
									go16_3_1.gameObject.transform.parent = bpolice.transform;

				                    GameObject go17_3_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go17_3_1.name        = go17_3_1.name.Replace("FatPoliceMan(Clone)", "police3");
									go17_3_1.gameObject.transform.parent = bpolice.transform;

				    }else if(levelValue == 29){
									// Stage 29 repeats stage 27 as well.
									LevelTarget = 14;
									Timer.timer = 540f;
									GameObject bgirl         = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");

				                    GameObject go6_5_1_1_1_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go6_5_1_1_1_4.name          = go6_5_1_1_1_4.name.Replace("whiteGirl(Clone)", "girl");
				                    go6_5_1_1_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go7_4_1_1_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"),CarPoint8,
				                    		transform.rotation);
				                    go7_4_1_1_4.name          = go7_4_1_1_4.name.Replace("whiteGirl(Clone)","gir1");
									go7_4_1_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go8_5_1_1_4    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go8_5_1_1_4.name          = go8_5_1_1_4.name.Replace("RedGirl(Clone)","girl2");
									go8_5_1_1_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go9_6_1_1     = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go9_6_1_1.name          = go9_6_1_1.name.Replace("RedGirl(Clone)","girl3");
									go9_6_1_1.gameObject.transform.parent = bgirl.transform;

				                    GameObject go10_4_1_1    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go10_4_1_1.name          = go10_4_1_1.name.Replace("RedMale(Clone)", "male");
									go10_4_1_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go11_4_1_1    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go11_4_1_1.name          = go11_4_1_1.name.Replace("GreenMale(Clone)","male1");
									go11_4_1_1.gameObject.transform.parent = bmale.transform;

									GameObject go12_4_1_1    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go12_4_1_1.name          = go12_4_1_1.name.Replace("GreenMale(Clone)","male3");
									go12_4_1_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go13_4_1_1    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go13_4_1_1.name          = go13_4_1_1.name.Replace("pizzaMale(Clone)", "male2");
									go13_4_1_1.gameObject.transform.parent = bmale.transform;

									GameObject go14_3_1_1=    (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go14_3_1_1.name          = go14_3_1_1.name.Replace("pizzaMale(Clone)", "male4");
									go14_3_1_1.gameObject.transform.parent = bmale.transform;

				                    GameObject go15_3_1_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go15_3_1_1.name        = go15_3_1_1.name.Replace("FatPoliceMan(Clone)", "police1");
									go15_3_1_1.gameObject.transform.parent = bpolice.transform;

									GameObject go16_3_1_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go16_3_1_1.name        = go16_3_1_1.name.Replace("FatPoliceMan(Clone)", "police2");
									go16_3_1_1.gameObject.transform.parent = bpolice.transform;

				                    GameObject go17_3_1_1  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go17_3_1_1.name        = go17_3_1_1.name.Replace("FatPoliceMan(Clone)", "police3");
									go17_3_1_1.gameObject.transform.parent = bpolice.transform;

		    }else if(levelValue == 30){
									// Stage 30, the last branch: target 15, start 600, no vehicles
									// hidden, and the same spawn set as stages 23–29.
									LevelTarget = 15;
									Timer.timer = 600f;
									GameObject bgirl         = GameObject.Find("GirlCharacter");
			  						GameObject bmale    = GameObject.Find("MaleCharacter");
			                    	GameObject bpolice  = GameObject.Find("police");

				                    GameObject go70_3    = (GameObject)Instantiate(Resources.Load("whiteGirl"), CarPoint0,
				                   			transform.rotation);
				                    go70_3.name          = go70_3.name.Replace("whiteGirl(Clone)", "girl");
				                    go70_3.gameObject.transform.parent = bgirl.transform;

				                    GameObject go70_4    = (GameObject)Instantiate(Resources.Load("whiteGirl"),CarPoint8,
				                    		transform.rotation);
				                    go70_4.name          = go70_4.name.Replace("whiteGirl(Clone)","gir1");
									go70_4.gameObject.transform.parent = bgirl.transform;

				                    GameObject go70_5    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint3,
				                    		transform.rotation);
				                    go70_5.name          = go70_5.name.Replace("RedGirl(Clone)","girl2");
									go70_5.gameObject.transform.parent = bgirl.transform;

				                    GameObject go70_6    = (GameObject)Instantiate(Resources.Load("RedGirl"),CarPoint7,
				                    		transform.rotation);
				                    go70_6.name          = go70_6.name.Replace("RedGirl(Clone)","girl3");
									go70_6.gameObject.transform.parent = bgirl.transform;

				                    GameObject go70_7    = (GameObject)Instantiate(Resources.Load("RedMale"), CarPoint1,
				                    		transform.rotation);
				                    go70_7.name          = go70_7.name.Replace("RedMale(Clone)", "male");
									go70_7.gameObject.transform.parent = bmale.transform;

				                    GameObject go70_8    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint4,
				                    		transform.rotation);
				                    go70_8.name          = go70_8.name.Replace("GreenMale(Clone)","male1");
									go70_8.gameObject.transform.parent = bmale.transform;

									GameObject go70_9    = (GameObject)Instantiate(Resources.Load("GreenMale"), CarPoint8,
				                    		transform.rotation);
				                    go70_9.name          = go70_9.name.Replace("GreenMale(Clone)","male3");
									go70_9.gameObject.transform.parent = bmale.transform;

				                    GameObject go71   = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint5,
				                    		transform.rotation);
				                    go71.name          = go71.name.Replace("pizzaMale(Clone)", "male2");
									go71.gameObject.transform.parent = bmale.transform;

									GameObject go72    = (GameObject)Instantiate(Resources.Load("pizzaMale"), CarPoint2,
				                    		transform.rotation);
				                    go72.name          = go72.name.Replace("pizzaMale(Clone)", "male4");
									go72.gameObject.transform.parent = bmale.transform;

				                    GameObject go73  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint2,
				                    		transform.rotation);
				                    go73.name        = go73.name.Replace("FatPoliceMan(Clone)", "police1");
									go73.gameObject.transform.parent = bpolice.transform;

									GameObject go74  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint9,
				                    		transform.rotation);
				                    go74.name        = go74.name.Replace("FatPoliceMan(Clone)", "police2");
									go74.gameObject.transform.parent = bpolice.transform;

				                    GameObject go75  = (GameObject)Instantiate(Resources.Load("FatPoliceMan"), CarPoint6,
				                    		transform.rotation);
				                    go75.name        = go75.name.Replace("FatPoliceMan(Clone)", "police3");
									go75.gameObject.transform.parent = bpolice.transform;

		    }

		// Written after the branch chain, so it runs for any GRAND_LEVEL. It shows the target, for
		// example 15 for stage 30, or 0 when no branch matched.
		killText.text = "" + LevelTarget;
		// The concatenation gives, for example, "Level :30", with no space after the colon.
		LevelText.text = "Level :"+levelValue;

	}

    /// <summary>
    /// Advances to the next stage by incrementing GRAND_LEVEL and reloading Main, whose Start then
    /// builds that stage. Only GRAND_LEVEL is read here; unlockLevel plays no part.
    /// </summary>
    public void NextLevelClick()
	{
		int levelValue = PlayerPrefs.GetInt("GRAND_LEVEL");

		// The two tests together reduce to levelValue < 30. At 30 the click does nothing, so this
		// handler can reach stage 30 (from 29) but never go past it.
		if(levelValue != 30 && levelValue<30)
		{
			// Reads the same key a second time; the value equals levelValue.
			int dataValue = PlayerPrefs.GetInt("GRAND_LEVEL");
	 		// Saved before the load so the reloaded scene's Start reads the new stage. For
	 		// example, 7 becomes 8.
	 		PlayerPrefs.SetInt("GRAND_LEVEL",dataValue+1);
			// Loads the scene named Main, which destroys this object; a new GameHandle then runs
			// Start. The scene must be in the build settings under that name.
			Application.LoadLevel ("Main");

		}

	}
	/// <summary>
	/// Reloads Main without touching GRAND_LEVEL, so the same stage is rebuilt from scratch and
	/// Start zeroes the kill count again.
	/// </summary>
	public void ReplayClick(){

		 Application.LoadLevel ("Main");
	}
	/// <summary>
	/// Opens an external store page through Application.OpenURL. No game state changes.
	/// </summary>
	public void MoreGamesBT(){
	Application.OpenURL("https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");
	}

	/// <summary>
	/// Called from each completion branch in Update before the stars are saved. Each call raises
	/// unlockLevel by at most one, and only when the stage just finished is at or beyond the
	/// current unlock.
	/// </summary>
	public void levelUpValueSet()
	{
		int levelValue = PlayerPrefs.GetInt("GRAND_LEVEL");
		// PlayerPrefs.GetInt returns 0 for a missing unlockLevel, so finishing stage 1 on fresh
		// data gives 2 > 0 and stores 1.
		int unlockLevelvalue = PlayerPrefs.GetInt("unlockLevel");

		// Example: finishing stage 5 with unlockLevel 5 gives 6 > 5, so unlockLevel becomes 6.
		// Replaying stage 5 later gives 6 > 6, which is false, so it stays 6. With unlockLevel 2
		// and stage 5 it becomes 3, not 6.
		if(levelValue+1 > unlockLevelvalue)
		{

			// Stored as the old value plus one rather than levelValue + 1, which is why the step
			// is one per completion however far GRAND_LEVEL is ahead.
			PlayerPrefs.SetInt("unlockLevel",unlockLevelvalue+1);
		}

	}
}
