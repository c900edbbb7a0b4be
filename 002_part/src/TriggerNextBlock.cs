using UnityEngine;
using System.Collections;

[System.Serializable]
public class TriggerNextBlock : MonoBehaviour {

	//spawn soldier prefabs
	//spawn vehicle prefabs
	//spawn poweups prefabs
	public Transform[] Soldiers;
	public Transform[] CivilVehicles;
	public Transform[] Truck;
	public Transform[] ArmoredVehicule;
	public Transform[] Tank;
	public Transform[] Miggs;
	public Transform[] ArmyCopter;
	public Transform[] Poles;
	public Transform[] Rock;
	public Transform[] PowerUps;


	//int of the actual block
	[System.NonSerialized]
	public static int BlockNumber;
	//array with param of blocks spawn
	private int[] BlockArray;
	
	//access gameobject of the current block
	[System.NonSerialized]
	public static GameObject TheCurrentBlock ;
	//get player position
	private Transform ThePlayer;
	
	//the blocks
	private GameObject Block1;
	private GameObject Block2;
		private GameObject Block3;
		private GameObject Block4;
		private GameObject Block5;
		private GameObject Block6;
private GameObject Block7;
		private GameObject Block8;
		private GameObject Block9;
		private GameObject Block10;
	private GameObject SmoothCamera;
	private GameObject IntroCamera;
	private GameObject EndingCamera;
	private GameObject EndingAnimation;
	private GameObject Button;
	private GameObject Letter;
	private GameObject OuterCircle;

	/// <summary>
	/// Every tag and name looked up here must exist in the scene. FindWithTag returns null for a
	/// missing tag, which fails here for the player or later when that block or object is used.
	/// </summary>
	public virtual void Start () {
		//get blocks
		Block1 = GameObject.FindWithTag("Block1");
		Block2 = GameObject.FindWithTag("Block2");
		Block3 = GameObject.FindWithTag("Block3");
		Block4 = GameObject.FindWithTag("Block4");
		Block5 = GameObject.FindWithTag("Block5");
		Block6 = GameObject.FindWithTag("Block6");
		Block7 = GameObject.FindWithTag("Block7");
		Block8 = GameObject.FindWithTag("Block8");
		Block9 = GameObject.FindWithTag("Block9");
		Block10 = GameObject.FindWithTag("Block10");
		
		//get camera
		SmoothCamera = GameObject.Find("SmoothCamera");
		IntroCamera = GameObject.Find("IntroCamera");
		EndingCamera = GameObject.Find("EndingCamera");
		
		//ending animation
		EndingAnimation = GameObject.Find("EndingAnimation");
		
		//button
		Button = GameObject.Find("Button");
		
		//letter
		Letter = GameObject.Find("Letter");
		
		//outer circle
		OuterCircle = GameObject.Find("OuterCircle");
		
		//get the player
		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		
		
		//currentBlockNumber to 0
		BlockNumber = 0;
		
		//set start TheCurrentBlock
		TheCurrentBlock = GameObject.FindWithTag("Block1");
		
		// Must run before the line that reads BlockArray.Length: Stage fills BlockArray, and for a
		// stage outside 1..30 it leaves it null, so Start and every trigger would fail.
		Stage(Dialog.CurrentStage);
		
		//initialize lenght of the array
		DistanceTT.LenghtOfArray = BlockArray.Length;
	}
	
	/// <summary>
	/// On each player pass BlockNumber is an index into BlockArray while it is below Length, so
	/// block k of the sequence is placed on pass k+1. The pass where it equals Length plays the
	/// ending; later passes call neither, but still bump the counter and move the arrow target.
	/// </summary>
	public virtual void OnTriggerEnter ( Collider  other  ){
		//if current trigger collider is player
		if(other.gameObject.tag=="ThePlayer"){
			
			//if it's still the intro
			if (!SmoothCamera.camera.enabled){
				//switch from intro camera to smooth camera
				SmoothCamera.camera.enabled = true;
				// This switch only happens on the first pass while the smooth camera is still off,
				// so the intro music change and the player audio start happen once per run.
				IntroCamera.camera.enabled = false;
				//stop music
				PlaneController.Intro = false;
				//play normal music
				ThePlayer.audio.Play();						
			}
		
			//if we not reach the end
			if(BlockNumber < BlockArray.Length)
				NextBlock(BlockArray[BlockNumber]);
				
			//if we reach the end
			if(BlockNumber == BlockArray.Length)
				EndAnimation();
				
			//increment BlockNumber
			BlockNumber++;
			
			//set new arrovhead target
			DistanceTT.DistanceToTarget = DistanceTT.NextStop;
			// Each block moves the arrowhead target 1000 units closer. With NextStop at 5000 the
			// target becomes 5000 and the next stop 4000.
			DistanceTT.NextStop = DistanceTT.NextStop - 1000;
		}
	}
	
	//Sapwn next block
	public virtual void NextBlock ( int Block  ){
			Transform NextBlockPosition = null;
			
			// NextBlockPosition is looked up among this trigger's children, so each trigger block
			// must carry one. A block value outside 1..10 matches no branch and moves nothing.
			NextBlockPosition = transform.Find("NextBlockPosition");
						
			// The chosen block is moved to the slot rather than created, so a block id that
			// repeats reuses the same object and shows up again further along the path.
			if(Block == 1){
				
				//positionner le block1 ou ariveras le prochain
				Block1.transform.position = NextBlockPosition.transform.position;
				Block1.transform.rotation = NextBlockPosition.transform.rotation;
				
				//set current block
				TheCurrentBlock = Block1;
				
				//spawn enemies
				SpawnEnemies();
			}
			
			if(Block == 2){
				
				//positionner le block2 ou ariveras le prochain
				Block2.transform.position = NextBlockPosition.transform.position;
				Block2.transform.rotation = NextBlockPosition.transform.rotation;
				
				//set current block
				TheCurrentBlock = Block2;
				
				//spawn enemies
				SpawnEnemies();
			}
			
			if(Block == 3){
				
				//positionner le block3 ou ariveras le prochain
				Block3.transform.position = NextBlockPosition.transform.position;
				Block3.transform.rotation = NextBlockPosition.transform.rotation;
				
				//set current block
				TheCurrentBlock = Block3;
				
				//spawn enemies
				SpawnEnemies();
			}
			
			if(Block == 4){
				
				//positionner le block4 ou ariveras le prochain
				Block4.transform.position = NextBlockPosition.transform.position;
				Block4.transform.rotation = NextBlockPosition.transform.rotation;
				
				//set current block
				TheCurrentBlock = Block4;
				
				//spawn enemies
				SpawnEnemies();
			}
			
			if(Block == 5){
				
				//positionner le block5 ou ariveras le prochain
				Block5.transform.position = NextBlockPosition.transform.position;
				Block5.transform.rotation = NextBlockPosition.transform.rotation;
				
				//set current block
				TheCurrentBlock = Block5;
				
				//spawn enemies
				SpawnEnemies();
			}
			
			if(Block == 6){
				
				//positionner le block6 ou ariveras le prochain
				Block6.transform.position = NextBlockPosition.transform.position;
				Block6.transform.rotation = NextBlockPosition.transform.rotation;
				
				//set current block
				TheCurrentBlock = Block6;
				
				//spawn enemies
				SpawnEnemies();
			}
			
			if(Block == 7){
				
				//positionner le block7 ou ariveras le prochain
				Block7.transform.position = NextBlockPosition.transform.position;
				Block7.transform.rotation = NextBlockPosition.transform.rotation;
				
				//set current block
				TheCurrentBlock = Block7;
				
				//spawn enemies
				SpawnEnemies();
			}
			
			if(Block == 8){
				
				//positionner le block8 ou ariveras le prochain
				Block8.transform.position = NextBlockPosition.transform.position;
				Block8.transform.rotation = NextBlockPosition.transform.rotation;
				
				//set current block
				TheCurrentBlock = Block8;
				
				//spawn enemies
				SpawnEnemies();
			}
			
			if(Block == 9){
				
				//positionner le block9 ou ariveras le prochain
				Block9.transform.position = NextBlockPosition.transform.position;
				Block9.transform.rotation = NextBlockPosition.transform.rotation;
				
				//set current block
				TheCurrentBlock = Block9;
				
				//spawn enemies
				SpawnEnemies();
			}
			
			if(Block == 10){
				
				//positionner le block10 ou ariveras le prochain
				Block10.transform.position = NextBlockPosition.transform.position;
				Block10.transform.rotation = NextBlockPosition.transform.rotation;
				
				//set current block
				TheCurrentBlock = Block10;
				
				//spawn enemies
				SpawnEnemies();
			}
	}
	
	//spawn enemies
	public virtual void SpawnEnemies (){
		SpawnCivilVehicles();
		SpawnArmyTruckCopter();
		SpawnSoldiersBack();
		SpawnPowerUps();
		
		//if stage 5 used spawn poles, rock and armored vehicule
		if(Dialog.CurrentStage >= 5){
			SpawnPoles();
			SpawnRock();
			SpawnArmoredVehicule();
		}
		//if stage 10 used spawn front soldiers and miggs
		if(Dialog.CurrentStage >= 10){
			// On Playstation builds front soldiers are never spawned, so SoldierInBack stays true
			// there.
			if(!Splash.IsPlaystation)
				StartCoroutine(SpawnSoldiersFront());
			SpawnMiggs();
		}
		//if stage 15 spawn truck
		if(Dialog.CurrentStage >= 15){
			SpawnTruck();
		}
		//if stage 19 spawn tank
		if(Dialog.CurrentStage >= 19){
			SpawnTank();
		}
	}
	
	public virtual void SpawnSoldiersBack (){
		// SoldierInBack and AimLevel are static and shared by every soldier. Each spawn overwrites
		// them, so the last spawn in a frame sets the values the soldiers read.
		SoldierFireLineAim.SoldierInBack = true;
		
		//spawn 1 soldier
		if(TheCurrentBlock.transform.Find("SoldiersBack") != null ){
			Transform Spawn1 = TheCurrentBlock.transform.Find("SoldiersBack/SpawnTopLeft");
			Transform Spawn2 = TheCurrentBlock.transform.Find("SoldiersBack/SpawnMiddleLeft");
			Transform Spawn3 = TheCurrentBlock.transform.Find("SoldiersBack/SpawnBottomLeft");
			Transform Spawn4 = TheCurrentBlock.transform.Find("SoldiersBack/SpawnBottomRight");
			Transform Spawn5 = TheCurrentBlock.transform.Find("SoldiersBack/SpawnMiddleRight");
			Transform Spawn6 = TheCurrentBlock.transform.Find("SoldiersBack/SpawnTopRight");
			
			
			//random number for type of soldier
			int RandomSoldier = Random.Range(0,4);
		
			//random number for position
			int RandomSoldierPosition = Random.Range(0,6);
		
			// The aim level mirrors left and right: top is 0, middle is 1, bottom is 2 on both
			// sides.
			if(RandomSoldierPosition == 0){
				SoldierFireLineAim.AimLevel = 0;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], Spawn1.position, Spawn1.rotation);		
			}
			if(RandomSoldierPosition == 1){
				SoldierFireLineAim.AimLevel = 1;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], Spawn2.position, Spawn2.rotation);
			}
			if(RandomSoldierPosition == 2){
				SoldierFireLineAim.AimLevel = 2;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], Spawn3.position, Spawn3.rotation);
			}
			if(RandomSoldierPosition == 3){
				SoldierFireLineAim.AimLevel = 2;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], Spawn4.position, Spawn4.rotation);
			}
			if(RandomSoldierPosition == 4){
				SoldierFireLineAim.AimLevel = 1;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], Spawn5.position, Spawn5.rotation);
			}
			if(RandomSoldierPosition == 5){
				SoldierFireLineAim.AimLevel = 0;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], Spawn6.position, Spawn6.rotation);
			}

		}
	}
		
	public virtual IEnumerator SpawnSoldiersFront (){
		// The wait puts the front spawn after SpawnSoldiersBack in the same frame, so
		// SoldierInBack ends up false for the rest of that block.
		yield return new WaitForEndOfFrame();
		
		//renvoir a la detection de soldats de devant
		SoldierFireLineAim.SoldierInBack = false;
		
		
		//spawn 1 soldier
		if(TheCurrentBlock.transform.Find("SoldiersFront") != null ){
			Transform SpawnTopLeft = TheCurrentBlock.transform.Find("SoldiersFront/SpawnTopLeft");
			Transform SpawnMiddleLeft = TheCurrentBlock.transform.Find("SoldiersFront/SpawnMiddleLeft");
			Transform SpawnBottomLeft = TheCurrentBlock.transform.Find("SoldiersFront/SpawnBottomLeft");
			Transform SpawnBottomRight = TheCurrentBlock.transform.Find("SoldiersFront/SpawnBottomRight");
			Transform SpawnMiddleRight = TheCurrentBlock.transform.Find("SoldiersFront/SpawnMiddleRight");
			Transform SpawnTopRight = TheCurrentBlock.transform.Find("SoldiersFront/SpawnTopRight");
			
			
			//random number for type of soldier
			int RandomSoldier = Random.Range(0,4);
		
			//random number for position
			int RandomSoldierPosition = Random.Range(0,6);
		
			if(RandomSoldierPosition == 0){
				SoldierFireLineAim.AimLevel = 0;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], SpawnTopLeft.position, SpawnTopLeft.rotation);		
			}
			if(RandomSoldierPosition == 1){
				SoldierFireLineAim.AimLevel = 1;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], SpawnMiddleLeft.position, SpawnMiddleLeft.rotation);
			}
			if(RandomSoldierPosition == 2){
				SoldierFireLineAim.AimLevel = 2;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], SpawnBottomLeft.position, SpawnBottomLeft.rotation);
			}
			if(RandomSoldierPosition == 3){
				SoldierFireLineAim.AimLevel = 2;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], SpawnBottomRight.position, SpawnBottomRight.rotation);
			}
			if(RandomSoldierPosition == 4){
				SoldierFireLineAim.AimLevel = 1;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], SpawnMiddleRight.position, SpawnMiddleRight.rotation);
			}
			if(RandomSoldierPosition == 5){
				SoldierFireLineAim.AimLevel = 0;
				PathologicalGames.PoolManager.Pools["Soldiers"].Spawn(Soldiers[RandomSoldier], SpawnTopRight.position, SpawnTopRight.rotation);
			}

		}
	}
	
	//spawn Civil vehicles
	public virtual void SpawnCivilVehicles (){
		
			
			//spawn Civil vehicles	
			if(TheCurrentBlock.transform.Find("CivilVehicles") != null ){
					Transform SpawnPoints1 = TheCurrentBlock.transform.Find("CivilVehicles/SpawnPoint1");
					Transform SpawnPoints2 = TheCurrentBlock.transform.Find("CivilVehicles/SpawnPoint2");
					Transform SpawnPoints3 = TheCurrentBlock.transform.Find("CivilVehicles/SpawnPoint3");
					Transform SpawnPoints4 = TheCurrentBlock.transform.Find("CivilVehicles/SpawnPoint4");
					
					//random number for type of vehicle
					int RandomVehicle = Random.Range(0,4);
					
					//random number for location of vehicle
					int RandomSpawn = Random.Range(0,4);
					
					if (RandomSpawn == 0)
						Instantiate(CivilVehicles[RandomVehicle],SpawnPoints1.position, SpawnPoints1.rotation );
					if (RandomSpawn == 1)
						Instantiate(CivilVehicles[RandomVehicle],SpawnPoints2.position, SpawnPoints2.rotation );
					if (RandomSpawn == 2)
						Instantiate(CivilVehicles[RandomVehicle],SpawnPoints3.position, SpawnPoints3.rotation );
					if (RandomSpawn == 3)
						Instantiate(CivilVehicles[RandomVehicle],SpawnPoints4.position, SpawnPoints4.rotation );
			}
	}
	
	//truck spawn
	public virtual void SpawnTruck (){
		if(TheCurrentBlock.transform.Find("SpawnTruck") != null ){
			Transform SpawnLeft = TheCurrentBlock.transform.Find("SpawnTruck/SpawnLeft");
			Transform SpawnRight = TheCurrentBlock.transform.Find("SpawnTruck/SpawnRight");
			
			//random number for Spawning Left or Right
			int RandomSpawn = Random.Range(0,2);

			if(RandomSpawn == 0){
				Instantiate(Truck[0],SpawnLeft.position, SpawnLeft.rotation );
				// TruckAnimation.RightSideAnimation is static, so the side of the most recently
				// spawned truck applies to every truck.
				TruckAnimation.RightSideAnimation = false;
			}
			if (RandomSpawn == 1){
				Instantiate(Truck[0],SpawnRight.position, SpawnRight.rotation );
				TruckAnimation.RightSideAnimation = true;
			}			
		}
	}
	
	//ArmoredVehicule spawn
	public virtual void SpawnArmoredVehicule (){
		if(TheCurrentBlock.transform.Find("SpawnArmoredVehicule") != null ){
			Transform SpawnPoint1 = TheCurrentBlock.transform.Find("SpawnArmoredVehicule/SpawnPoint1");
			Transform SpawnPoint2 = TheCurrentBlock.transform.Find("SpawnArmoredVehicule/SpawnPoint2");
			
			//random number for Spawning Left or Right
			int RandomSpawn = Random.Range(0,2);
			
			if(RandomSpawn == 0){
				Instantiate(ArmoredVehicule[0],SpawnPoint1.position, SpawnPoint1.rotation );	
			}	    
			if (RandomSpawn == 1){
				Instantiate(ArmoredVehicule[0],SpawnPoint2.position, SpawnPoint2.rotation );	
			}		
		}
	}
	
	//migg spawn
	public virtual void SpawnMiggs (){
		if(TheCurrentBlock.transform.Find("SpawnMiggs") != null ){
			Transform SpawnPoint1 = TheCurrentBlock.transform.Find("SpawnMiggs/SpawnPoint1");
			Transform SpawnPoint2 = TheCurrentBlock.transform.Find("SpawnMiggs/SpawnPoint2");
			Transform SpawnPoint3 = TheCurrentBlock.transform.Find("SpawnMiggs/SpawnPoint3");
			
			
						
			//random number for spawn point
			int RandomSpawn = Random.Range(0,3);

			if(RandomSpawn == 0){
				Instantiate(Miggs[0],SpawnPoint1.position, SpawnPoint1.rotation );
			}
			if(RandomSpawn == 1){
				Instantiate(Miggs[0],SpawnPoint2.position, SpawnPoint2.rotation );
			}
			if (RandomSpawn == 2){
				Instantiate(Miggs[0],SpawnPoint3.position, SpawnPoint3.rotation );
			}			
		}
	}	
	
	//powerups
	public virtual void SpawnPowerUps (){
		if(TheCurrentBlock.transform.Find("SpawnPowerUps") != null ){
			Transform SpawnPoint1 = TheCurrentBlock.transform.Find("SpawnPowerUps/SpawnPoint1");
			Transform SpawnPoint2 = TheCurrentBlock.transform.Find("SpawnPowerUps/SpawnPoint2");
			Transform SpawnPoint3 = TheCurrentBlock.transform.Find("SpawnPowerUps/SpawnPoint3");
			
			
						
			//random number for spawn point
			int RandomSpawn = Random.Range(0,3);

			//random number for type of powerup
			int RandomSpawnThis = Random.Range(0,2);
			
			if(RandomSpawn == 0){
				Instantiate(PowerUps[RandomSpawnThis],SpawnPoint1.position, SpawnPoint1.rotation );
			}
			if(RandomSpawn == 1){
				Instantiate(PowerUps[RandomSpawnThis],SpawnPoint2.position, SpawnPoint2.rotation );
			}
			if (RandomSpawn == 2){
				Instantiate(PowerUps[RandomSpawnThis],SpawnPoint3.position, SpawnPoint3.rotation );
			}			
		}
	}
	
	//rock spawn
	public virtual void SpawnRock (){
		if(TheCurrentBlock.transform.Find("SpawnRock") != null ){
			Transform SpawnPoint1 = TheCurrentBlock.transform.Find("SpawnRock/SpawnPoint1");
			Transform SpawnPoint2 = TheCurrentBlock.transform.Find("SpawnRock/SpawnPoint2");
			Transform SpawnPoint3 = TheCurrentBlock.transform.Find("SpawnRock/SpawnPoint3");
			
			//random number for spawn point
			int RandomSpawn = Random.Range(0,3);

			if(RandomSpawn == 0){
				Instantiate(Rock[0],SpawnPoint1.position, SpawnPoint1.rotation );
			}
			if(RandomSpawn == 1){
				Instantiate(Rock[0],SpawnPoint2.position, SpawnPoint2.rotation );
			}
			if (RandomSpawn == 2){
				Instantiate(Rock[0],SpawnPoint3.position, SpawnPoint3.rotation );
			}			
		}
	}

	//tank spawn
	public virtual void SpawnTank (){
		if(TheCurrentBlock.transform.Find("SpawnTank") != null ){
			Transform SpawnPoint1 = TheCurrentBlock.transform.Find("SpawnTank/SpawnPoint1");
			Transform SpawnPoint2 = TheCurrentBlock.transform.Find("SpawnTank/SpawnPoint2");
			Transform SpawnPoint3 = TheCurrentBlock.transform.Find("SpawnTank/SpawnPoint3");
			
			//random number for spawn point
			int RandomSpawn = Random.Range(0,3);

			if(RandomSpawn == 0){
				Instantiate(Tank[0],SpawnPoint1.position, SpawnPoint1.rotation );
			}
			if(RandomSpawn == 1){
				Instantiate(Tank[0],SpawnPoint2.position, SpawnPoint2.rotation );
			}
			if (RandomSpawn == 2){
				Instantiate(Tank[0],SpawnPoint3.position, SpawnPoint3.rotation );
			}			
		}
	}

	//Helli or Copter spawn
	public virtual void SpawnArmyTruckCopter (){
		if(TheCurrentBlock.transform.Find("ArmyTruckCopter") != null ){
			Transform SpawnPoint1 = TheCurrentBlock.transform.Find("ArmyTruckCopter/SpawnPoint1");
			Transform SpawnPoint2 = TheCurrentBlock.transform.Find("ArmyTruckCopter/SpawnPoint2");
			Transform SpawnPoint3 = TheCurrentBlock.transform.Find("ArmyTruckCopter/SpawnPoint3");
			Transform SpawnPoint4 = TheCurrentBlock.transform.Find("ArmyTruckCopter/SpawnPoint4");
			
			//random number for spawn point
			int RandomSpawn = Random.Range(0,4);

			// Odd and even spawn points take different copter prefabs, so ArmyCopter needs at
			// least two entries.
			if(RandomSpawn == 0){
				Instantiate(ArmyCopter[1],SpawnPoint1.position, SpawnPoint1.rotation );
			}
			if(RandomSpawn == 1){
				Instantiate(ArmyCopter[0],SpawnPoint2.position, SpawnPoint2.rotation );
			}
			if(RandomSpawn == 2){
				Instantiate(ArmyCopter[1],SpawnPoint3.position, SpawnPoint3.rotation );
			}
			if (RandomSpawn == 3){
				Instantiate(ArmyCopter[0],SpawnPoint4.position, SpawnPoint4.rotation );
			}			
		}
	}


	//poles spawn
	public virtual void SpawnPoles (){
		if(TheCurrentBlock.transform.Find("ElectricPoles") != null ){
			Transform SpawnPoint1 = TheCurrentBlock.transform.Find("ElectricPoles/SpawnPoint1");
			Transform SpawnPoint2 = TheCurrentBlock.transform.Find("ElectricPoles/SpawnPoint2");
			
			//random number for Spawning Left or Right
			int RandomPole = Random.Range(0,1);			
			int RandomSpawn = Random.Range(0,2);

			if(RandomSpawn == 0){
				Instantiate( Poles[RandomPole],SpawnPoint1.position, SpawnPoint1.rotation );
			}
			if (RandomSpawn == 1){
				Instantiate(Poles[RandomPole],SpawnPoint2.position, SpawnPoint2.rotation );
			}			
		}
	}
	
	//play ending animation
	public virtual void EndAnimation (){
		ThePlayer.audio.Stop();
		GameObject.Find("FlyByOutro").audio.Play();
		
		
		//switch camera
		SmoothCamera.camera.enabled = false;
		// The ending camera takes over from the smooth camera, so the ending only works after the
		// intro switch has turned the smooth camera on.
		EndingCamera.camera.enabled = true;
		
		
		//stop music
		PlaneController.Ending = true;
		//play ending animation
		EndingAnimation.animation.Play();
		
		//make the button appear
		Button.guiTexture.enabled = true;
		
		//make the letter appear
		Letter.guiText.enabled = true;
		
		//make the outer circle appear
		OuterCircle.guiTexture.enabled = true;
		
		// The outer circle's animation runs after its texture is enabled, together with the button
		// and the letter that make up the end prompt.
		OuterCircle.animation.Play();
		
		//pause to show the tuto
		if(StartGame.IsFirstLaunch){ //show tuto if first time
		
			//turn down some audio
			Time.timeScale = 0.000001f;
			GameObject[] SoundFx = GameObject.FindGameObjectsWithTag("2DSoundFX");
			for(int j=0; j<SoundFx.Length; j++){
				SoundFx[j].audio.pitch = 0;
			}
			
			
			ThePlayer.audio.pitch = 0;
		
			
			
			//turn on tuto player
			GameObject.Find("DropBombTuto").guiTexture.enabled = true;
			GameObject.Find("DropTheBomb1").guiText.enabled = true;
			GameObject.Find("Explanation").guiText.enabled = true;
		}
	}
	
	/// <summary>
	/// Each stage gets a fixed sequence of block ids, each in 1..10, to match the Block1..Block10
	/// tags. The sequence gets longer with the stage: 9 blocks at stage 1 and 35 at stage 30. Any
	/// other stage number leaves BlockArray null.
	/// </summary>
	public virtual void Stage ( int CurrentLevel  ){
		int Level = CurrentLevel;
		
		//Short level = 25 or less seconds
	
		//Level1
		if (Level == 1)
			BlockArray = new int[]{2,3,4,5,4,1,4,3,4};
			
		//Level2
		else if (Level == 2)
			BlockArray = new int[]{2,3,4,5,4,6,4,3,5,3};

		//Level3
		else if (Level == 3)
			BlockArray = new int[]{3,5,4,3,7,1,4,5,2,4,2};

		//Level4
		else if (Level == 4)
			BlockArray = new int[]{3,2,4,5,7,1,8,5,2,4,2,3};

		//Level5
		else if (Level == 5)
			BlockArray = new int[]{2,4,3,5,6,7,1,3,5,8,6,3,1};

		//Level6
		else if (Level == 6)
			BlockArray = new int[]{4,1,5,10,1,3,6,4,2,8,2,7,6,2};


		//Long Block Level
		//Level7
		else if (Level == 7)
			BlockArray = new int[]{5,6,2,3,4,7,1,8,10,1,9,4,5,4,3};

		//Level8
		else if (Level == 8)
			BlockArray = new int[]{6,5,7,6,4,5,1,2,9,7,1,4,6,8,3,2};

		//Level9
		else if (Level == 9)
			BlockArray = new int[]{7,6,2,9,1,5,4,3,6,10,5,1,3,4,6,9,3};

		//Level10
		else if (Level == 10)
			BlockArray = new int[]{3,5,4,1,2,4,8,5,6,1,5,4,2,1,10,6,5,3};

		//Level11
		else if (Level == 11)
			BlockArray = new int[]{3,5,4,1,2,4,8,6,5,1,5,4,2,1,10,6,5,3,4};

		//Level12
		else if (Level == 12)
			BlockArray = new int[]{5,9,1,4,6,2,10,7,8,1,2,3,5,6,4,8,6,3,2,1};

		//Level13
		else if (Level == 13)
			BlockArray = new int[]{3,5,7,1,3,4,8,10,6,4,1,2,5,6,7,1,6,5,9,1,6,4};

		//Level14
		else if (Level == 14)
			BlockArray = new int[]{2,3,4,5,7,4,8,4,9,4,10,1,5,2,3,6,8,1,2,3,4,5,6};

		//Level15
		else if (Level == 15)
			BlockArray = new int[]{8,1,5,10,1,4,3,6,5,10,1,2,3,4,9,8,7,6,5,3,2,1,4,5,3};

		//Level16
		else if (Level == 16)
			BlockArray = new int[]{3,1,5,6,7,9,6,3,2,5,4,1,8,10,1,7,5,3,7,6,3,2,1,4,5,8};

		//Level17
		else if (Level == 17)
			BlockArray = new int[]{2,3,7,1,4,5,3,2,7,1,4,7,8,6,10,1,2,3,7,6,10,1,4,3,2,1,4};

		//Level18
		else if (Level == 18)
			BlockArray = new int[]{2,3,5,6,7,6,8,1,9,6,2,3,4,6,5,10,6,2,5,8,1,6,5,2,4,7,1,2,3};

		//Level19
		else if (Level == 19)
			BlockArray = new int[]{5,3,2,7,1,9,8,6,4,3,2,1,7,6,8,4,9,1,3,5,10,1,2,3,7,6,3,5,1,6,7};

		//Level20
		else if (Level == 20)
			BlockArray = new int[]{2,3,5,4,7,6,8,1,5,10,1,6,3,4,6,5,8,6,1,4,3,1,2,5,6,9,1,10,1,5,6,7};

		//Level21
		else if (Level == 21)
			BlockArray = new int[]{3,4,9,6,5,1,2,4,3,7,1,8,1,5,10,6,4,5,7,6,3,4,5,8,7,1,3,4,2,7,1,4,5};

		//Level22
		else if (Level == 22)
			BlockArray = new int[]{3,2,3,5,7,6,10,1,9,1,2,5,6,4,9,7,1,2,5,3,6,4,8,1,3,4,6,5,1,7,8,10,1};

		//Level23
		else if (Level == 23)
			BlockArray = new int[]{10,1,2,3,4,5,6,7,8,10,9,1,4,5,3,2,6,4,5,2,7,9,1,3,4,6,5,8,10,6,5,6,5};

		//Level24
		else if (Level == 24)
			BlockArray = new int[]{5,6,4,5,6,4,7,6,5,4,6,5,8,6,5,1,2,3,4,5,6,5,4,3,2,1,9,7,6,5,4,2,3,1,2};

		//Level25
		else if (Level == 25)
			BlockArray = new int[]{7,6,5,1,10,1,9,6,5,2,1,3,4,1,7,8,1,6,4,3,6,5,10,6,4,8,5,7,6,5,4,2,3,4};

		//Level26
		else if (Level == 26)
			BlockArray = new int[]{3,2,5,7,8,6,1,2,3,4,5,8,10,1,4,3,5,2,3,9,6,4,2,6,5,2,8,1,3,2,4,9,1,8,3};

		//Level27
		else if (Level == 27)
			BlockArray = new int[]{2,4,3,5,2,3,1,8,6,9,1,4,5,2,4,3,5,3,1,3,5,7,6,5,9,1,3,4,2,7,5,10,8,1,4};

		//Level28
		else if (Level == 28)
			BlockArray = new int[]{3,5,4,2,8,7,10,1,2,3,4,2,3,8,10,6,1,4,3,5,2,9,7,8,10,1,3,2,4,5,4,1,2,3};

		//Level29
		else if (Level == 29)
			BlockArray = new int[]{8,6,7,1,4,3,2,5,6,4,3,2,1,8,7,10,8,7,1,3,4,2,5,7,6,4,5,2,3,9,1,7,1,4,2};

		//Level30
		else if (Level == 30)
			BlockArray = new int[]{2,5,3,2,4,5,3,2,1,7,9,10,8,7,1,2,3,6,4,5,8,6,3,2,4,5,1,7,8,1,2,4,3,6,5};

	}
}
