/*
 * Builds the track ahead of the player and spawns obstacles as other colliders leave this object's
 * trigger. Start fixes the trigger size and calls setLevelSanta, which picks per-level ranges for
 * the piece-type roll and the chain length. Update re-rolls Spawn1, the spawn gap, on every active
 * frame. OnTriggerExit drives everything: a piece tagged LastWay or LastWay1 leaving calls
 * CreateWay, which rolls a piece type and, for types 1 to 3, lays a chain of segments. A
 * ColiderMakeEnemy object leaving may call createGinger or, once level time is up, place the
 * house. All of it halts while the game is paused, over, won or out of time.
 */
using UnityEngine;

[System.Serializable]
public class WaySpanser : MonoBehaviour
{
	private Transform thisTransform;
	private bool check1 = false;
	public Transform Way1;
	public Transform Way12, Way21,Way22,Way23,Way31,Way34,Way41,Way44,Way33;
	public Transform Enginger,Bere,SnowMan;
	public Transform HouseTr;

	[System.NonSerialized]
	public static int Spawn;

	[System.NonSerialized]
	public static int Spawn1;
	/// <summary>
	/// Value of GameController.timePluse at the last obstacle spawn; the next spawn needs more than
	/// Spawn1 to have passed since then.
	/// </summary>
	public float lastShot=0;
	/// <summary>
	/// Goes from 1 to 2 after the house is placed, so the house appears only once.
	/// </summary>
	private int create1 = 1;

	private int MaxLV;

	private int startRan;

	/// <summary>
	/// Chain length rolled by CreateWay and copied into NumWay.
	/// </summary>
	public int numberOfstartRan;
	private int ran;
	public Transform ob1;
	/// <summary>
	/// Bounds for the piece-type roll in CreateWay; Random.Range's int max is exclusive, so a
	/// maximum of 9 makes the roll stop at 8.
	/// </summary>
	public int NumRandomMax=1;  
	public int NumRandomMin=1;
	
	[System.NonSerialized]
	public static int HardLV=1;
	[System.NonSerialized]
	public static int RanSub;
	[System.NonSerialized]
	public static int CountRanSub;


	public int MinRan=1;
	public int MaxRan=10;   
	[System.NonSerialized]
	public static float yy;
	[System.NonSerialized]
	public static int RememberWay;
	public int n=1;
	[System.NonSerialized]
	public static float des;

	/// <summary>
	/// Range for the chain-length roll; the max is exclusive unless both are equal, so 4 and 7 give
	/// 4 to 6, while 1 and 1 give 1.
	/// </summary>
	public int MinnumberOfstartRan,MaxnumberOfstartRan;
	public Transform wayTest;

	public BoxCollider boxCollider;

	/// <summary>
	/// Segments after the head in the current chain; chain types lay NumWay+1 pieces in all.
	/// </summary>
	public int NumWay;


	public void Start ()
	{
		MaxLV = 0;
		thisTransform = transform;
		check1 = false;

		create1 = 1;

		startRan=0;//Don't touch this important!!!
		n=1;



		//#### Set level Santa ####//

		setLevelSanta();
		
		boxCollider= GetComponent(typeof(BoxCollider)) as BoxCollider;
		// Sets the size of the trigger whose exit events drive all generation here.
		boxCollider.size= new Vector3(1.2f,2.5f,1.2f);

	}

	/// <summary>
	/// Fills the roll ranges from GameController.LevelSanta; higher levels mostly raise the lowest
	/// piece type and shorten chains. Level 1 gives types 1 to 8 and chains of 4 to 6, and any
	/// level not listed gives types 1 to 8 with chains of 2.
	/// </summary>
	public virtual void setLevelSanta(){

		Debug.Log (GameController.LevelSanta);
		if(GameController.LevelSanta==1)
		{
			NumRandomMax=9;
			NumRandomMin=1;
			
			MinnumberOfstartRan=4;
			MaxnumberOfstartRan=7;
			
		}else if(GameController.LevelSanta==2){
			NumRandomMax=9;
			NumRandomMin=2;

			MinnumberOfstartRan=3;
			MaxnumberOfstartRan=5;


		}else if(GameController.LevelSanta==3){
			NumRandomMax=9;
			NumRandomMin=3;
			
			MinnumberOfstartRan=2;
			MaxnumberOfstartRan=4;
			
		}else if(GameController.LevelSanta==4){
			NumRandomMax=9;
			NumRandomMin=3;
			
			MinnumberOfstartRan=2;
			MaxnumberOfstartRan=3;

		}else if(GameController.LevelSanta==5){
			NumRandomMax=9;
			NumRandomMin=3;
			
			MinnumberOfstartRan=1;
			MaxnumberOfstartRan=2;
		}
		else if(GameController.LevelSanta==6){
			NumRandomMax=9;
			NumRandomMin=3;
			
			MinnumberOfstartRan=1;
			MaxnumberOfstartRan=1;
		}

		else if(GameController.LevelSanta==7){
			NumRandomMax=9;
			NumRandomMin=1;
			
			MinnumberOfstartRan=2;
			MaxnumberOfstartRan=2;
		}

		else if(GameController.LevelSanta==8){
			NumRandomMax=9;
			NumRandomMin=1;
			
			MinnumberOfstartRan=1;
			MaxnumberOfstartRan=1;
		}
		else if(GameController.LevelSanta==9){
			NumRandomMax=9;
			NumRandomMin=3;
			
			MinnumberOfstartRan=1;
			MaxnumberOfstartRan=1;
		}else if(GameController.LevelSanta==10){
			NumRandomMax=9;
			NumRandomMin=4;
			
			MinnumberOfstartRan=1;
			MaxnumberOfstartRan=1;
		}else{
			NumRandomMax=9;
			NumRandomMin=1;
			
			MinnumberOfstartRan=2;
			MaxnumberOfstartRan=2;
		}
		
	}
	
	
	/// <summary>
	/// Each active frame re-rolls Spawn1, the minimum gap between obstacles, from a per-level range
	/// with an exclusive max. Level 1 gives 10 or 11, and level 10 and above always gives 1. Levels
	/// below 1 leave Spawn1 unchanged.
	/// </summary>
	public void Update () {
		
		if(!GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec && !GameController.TimeTheEnd){
			if ( GameController.LevelSanta == 1  )  Spawn1 =  UnityEngine.Random.Range(10, 12 ) ;
			
			
			if ( GameController.LevelSanta == 2  )  Spawn1 = UnityEngine.Random.Range(6, 10);
			
			if ( GameController.LevelSanta == 3   )  Spawn1 =   UnityEngine.Random.Range(3, 7);
			
			if ( GameController.LevelSanta == 4  )  Spawn1 =   UnityEngine.Random.Range(2, 9 ) ;
			
			if ( GameController.LevelSanta == 5  )  Spawn1 =   UnityEngine.Random.Range(2, 5 );
			
			if ( GameController.LevelSanta == 6  )  Spawn1 =   UnityEngine.Random.Range(1, 4 );
			
			if ( GameController.LevelSanta == 7  )  Spawn1 =   UnityEngine.Random.Range(2, 6);
			
			if ( GameController.LevelSanta == 8  )  Spawn1 =   UnityEngine.Random.Range(1, 4 );
			
			if ( GameController.LevelSanta == 9  )  Spawn1 =   UnityEngine.Random.Range(1, 3 );
			
			
			if ( GameController.LevelSanta >=10   )  Spawn1 =   UnityEngine.Random.Range(1, 2 );
		}
	}

	/// <summary>
	/// Spawns one of three obstacles near the given marker, each with equal odds because
	/// Random.Range(1,4) yields 1 to 3. Each obstacle has its own position offset and a fixed name.
	/// </summary>
	public virtual void createGinger(GameObject pos)
	{
		float y=4.5f;
		float y2=13.5f;
		float y3=2.8f;

		int rng=UnityEngine.Random.Range(1,4);

		if(rng==1)
		{
			Transform g= (Transform)Instantiate(Enginger, new Vector3(pos.transform.position.x,pos.transform.position.y+y,1), Enginger.rotation);
			g.name="ginger";
		}else if(rng==2)
		{
			Transform g1= (Transform)Instantiate(Bere, new Vector3(pos.transform.position.x-2,pos.transform.position.y+y2,1), Quaternion.identity);
			g1.name="bere";
		}else
		{
			Transform g2= (Transform)Instantiate(SnowMan, new Vector3(pos.transform.position.x-2,pos.transform.position.y+y3-0.2f,1), Quaternion.identity);
			g2.name="SnowMan@Hit";

			// Turns the SnowMan by setting only its yaw and keeping the other angles.
			int deg = -100;
			Vector3 ang = g2.transform.eulerAngles;
			ang.y = deg;
			g2.transform.eulerAngles = ang;
		}




	}
	


	public virtual void CreateWay()
	{
		Transform way = null;
		int i=0;
		int ranStar;
		int ranEnd;

		// In the first 10 time units the roll uses fixed bounds instead of the level range.
		if(GameController.timePluse<=10)
		{
			ranStar=1;
			ranEnd=3;
		}else{
			ranStar=NumRandomMax;
			ranEnd=NumRandomMin;
		}

		// From 20 units before the level end, the roll becomes Range(1,3), so only chain types 1
		// or 2 appear, and chains are 20 segments long. This overrides the early case, and the
		// chain bounds stay in the fields for every later call.
		if(GameController.timePluse>=GameController.timeTheEnd-20)
		{


			ranStar=3;
			ranEnd=1;
			n=0;
			MinnumberOfstartRan=20;
			MaxnumberOfstartRan=20;
		}


		// Picks the piece type; with the level bounds and a max of 9 it runs up to 8, so 9 never
		// comes from the level range.
		ran=UnityEngine.Random.Range(ranEnd,ranStar);
		numberOfstartRan= UnityEngine.Random.Range(MinnumberOfstartRan,MaxnumberOfstartRan);
		NumWay=numberOfstartRan;

		// Types 1 to 3 lay a chain: a head at i 0, Way44 middles, and an end piece at i NumWay.
		// The middles and the end are parented to the head. Only one BoxCollider is kept per
		// chain, and it is sized to span the chain.
		if(ran==1)
		{
			des=23;
			Transform way2=null;
			// Collider length in local units; the head adds 1024, and the middle piece adds the
			// rest.
			float BoxColliderForward=1024;

			for (i = 0; i <= NumWay; i++)
			{
								if (i == 0) {
										way = (Transform)Instantiate (Way31, new Vector3 (thisTransform.position.x + des, transform.position.y, transform.position.z), Quaternion.identity);
										way.name = "way31";
										((WayStatuse)way.gameObject.GetComponent (typeof(WayStatuse))).IsHead = true;
										// Head of this chain; the later pieces parent to it.
										way2 = way;	
										// From here des is absolute, and each next piece sits 33.5
										// past the previous one.
										des = way.transform.position.x + 33.5f;
										BoxColliderForward += 1024;

										// A one-segment chain has no middle piece, since NumWay/2
										// is 0, so the head keeps the collider, 2048 long and
										// centred at 500.
										if (NumWay == 1) {
												((BoxCollider)way.GetComponent (typeof(BoxCollider))).size = new Vector3 (BoxColliderForward, 200, 300);
												((BoxCollider)way.GetComponent (typeof(BoxCollider))).center = new Vector3 (500, 0, 0);
										} else {
												Destroy (way.GetComponent (typeof(BoxCollider)));
										}
								} else if (i == NumWay) {
										way = (Transform)Instantiate (Way31, new Vector3 (des, transform.position.y, transform.position.z), Quaternion.identity);
										way.name = "way31";
										int deg = 180;
										Vector3 ang = way.eulerAngles;
										ang.y = deg;
										way.eulerAngles = ang;
		
										ob1 = way;	//For Create Next way
			
										way.parent = way2;
										Destroy (way.GetComponent (typeof(BoxCollider)));
					
								}else{
										way = (Transform)Instantiate (Way44, new Vector3 (des, transform.position.y-0.3f, transform.position.z), Quaternion.identity);	
										way.name = "Way44";
										way.parent=way2;
										des=way.transform.position.x+33.5f;

										// The collider sits on the middle piece at index NumWay/2.
										// For NumWay 4 the length is 2048 after the head, plus
										// 1017 twice from the loop, plus 1024, which gives 5106.
										// Only for odd NumWay is the centre moved to 500.
										if(i==NumWay/2){
						
											for(int x =1;x<NumWay-1;x++)
											{
												BoxColliderForward+=1017;
											}

											BoxColliderForward+=1024;
											((BoxCollider)way.GetComponent(typeof(BoxCollider))).size= new Vector3(BoxColliderForward, 200, 300);
											if(NumWay%2 !=0){
												((BoxCollider)way.GetComponent(typeof(BoxCollider))).center=new Vector3(500, 0, 0);
											}
											
										}else{
											Destroy(way.GetComponent(typeof(BoxCollider)));
										}
				}

				
				
				
			}


		}
		else if(ran==2)
		{
			des=23;
			// Same chain pattern as type 1, with Way12 ends and 33.25 spacing. The length works
			// out to 1017 × (NumWay+1); NumWay 4 gives 5085, and NumWay 1 gives 2034.
			float BoxColliderForward=1017;


			for (i = 0; i <= NumWay; i++)
			{
				
				
				
				if (i == 0) {
					way = (Transform)Instantiate (Way12, new Vector3 (thisTransform.position.x + des, transform.position.y, transform.position.z), Quaternion.identity);
					way.name = "way12";
					((WayStatuse)way.gameObject.GetComponent (typeof(WayStatuse))).IsHead = true;
					// Head of the chain for types 2 and 3; the middles and the end parent to it.
					wayTest = way;	
					des = way.transform.position.x + 33.25f;
					BoxColliderForward += 1017;

					if (NumWay == 1) {
						((BoxCollider)way.GetComponent (typeof(BoxCollider))).size = new Vector3 (BoxColliderForward, 200, 300);
						((BoxCollider)way.GetComponent (typeof(BoxCollider))).center = new Vector3 (500, 0, 0);
					} else {
						Destroy (way.GetComponent (typeof(BoxCollider)));
					}
				} else if (i == NumWay) {
					way = (Transform)Instantiate (Way12, new Vector3 (des, transform.position.y, transform.position.z), Quaternion.identity);
					way.name = "way12";
					int deg = 180;
					Vector3 ang = way.eulerAngles;
					ang.y = deg;
					way.eulerAngles = ang;
					
					way.parent=wayTest;
					ob1 = way;	
					
					Destroy (way.GetComponent (typeof(BoxCollider)));
				}else{
					way = (Transform)Instantiate (Way44, new Vector3 (des, transform.position.y-0.1f, transform.position.z), Quaternion.identity);	
					way.name = "Way44";
					way.parent=wayTest;
					des=way.transform.position.x+33.25f;
					


					
					if(i==NumWay/2){
						
						for(int x =1;x<NumWay-1;x++)
						{
							BoxColliderForward+=1017;
						}

						BoxColliderForward+=1017;
						((BoxCollider)way.GetComponent(typeof(BoxCollider))).size= new Vector3(BoxColliderForward, 200, 300);

						if(NumWay%2 !=0){
							((BoxCollider)way.GetComponent(typeof(BoxCollider))).center=new Vector3(508.5f, 0, 0);
						}

					}else{
						Destroy(way.GetComponent(typeof(BoxCollider)));

					}

				}
				
				
				
			}






			
		}
		else if(ran==3)
		{
			// Mirrors type 2 with Way1 ends: the head is turned 180 degrees and the end is left at
			// 0. A lone head's collider is centred at -508.5 instead of 500.
			des=23;
			float BoxColliderForward=1017;
			
			
			for (i = 0; i <= NumWay; i++)
			{
				
				
				
				if (i == 0) {
					way = (Transform)Instantiate (Way1, new Vector3 (thisTransform.position.x + des, transform.position.y, transform.position.z), Quaternion.identity);
					way.name = "way1";
					int deg = 180;
					Vector3 ang = way.eulerAngles;
					ang.y = deg;
					way.eulerAngles = ang;
					((WayStatuse)way.gameObject.GetComponent (typeof(WayStatuse))).IsHead = true;
					wayTest = way;	
					des = way.transform.position.x + 33.25f;
					BoxColliderForward += 1017;

					if (NumWay == 1) {
						((BoxCollider)way.GetComponent (typeof(BoxCollider))).size = new Vector3 (BoxColliderForward, 200, 300);
						((BoxCollider)way.GetComponent (typeof(BoxCollider))).center = new Vector3 (-508.5f, 0, 0);
					} else {
						Destroy (way.GetComponent (typeof(BoxCollider)));
					}
				} else if (i == NumWay) {
					way = (Transform)Instantiate (Way1, new Vector3 (des, transform.position.y, transform.position.z), Quaternion.identity);
					way.name = "way1";
					int deg = 0;
					Vector3 ang = way.eulerAngles;
					ang.y = deg;
					way.eulerAngles = ang;
					
					way.parent=wayTest;

					ob1 = way;	
					
					
					Destroy (way.GetComponent (typeof(BoxCollider)));
				}else{
					way = (Transform)Instantiate (Way44, new Vector3 (des, transform.position.y-0.1f, transform.position.z), Quaternion.identity);	
					way.name = "Way44";
					way.parent=wayTest;
					des=way.transform.position.x+33.25f;
					
	
					
					if(i==NumWay/2){
						
						for(int x =1;x<NumWay-1;x++)
						{
							BoxColliderForward+=1017;
						}

						BoxColliderForward+=1017;
						((BoxCollider)way.GetComponent(typeof(BoxCollider))).size= new Vector3(BoxColliderForward, 200, 300);

						if(NumWay%2 !=0){
							((BoxCollider)way.GetComponent(typeof(BoxCollider))).center=new Vector3(508.5f, 0, 0);
						}
						
					}else{
						Destroy(way.GetComponent(typeof(BoxCollider)));
						
					}
					
				}
				
				
				
			}



			
		}
		else if(ran==4)
		{
			// Types 4 to 6 place a single head piece, recorded as ob1, each at its own offset.
			des = 21;
			
			way=(Transform)Instantiate(Way23,new Vector3(thisTransform.position.x+des,transform.position.y,transform.position.z),Quaternion.identity);
			way.name="way23";
			((WayStatuse)way.GetComponent (typeof(WayStatuse))).IsHead=true;
			ob1=way;	//For Create Next way
			
		}
		else if(ran==5)
		{
			des = 20;
			
			way=(Transform)Instantiate(Way34,new Vector3(thisTransform.position.x+des,transform.position.y,transform.position.z),Quaternion.identity);
			way.name="way34";
			((WayStatuse)way.GetComponent (typeof(WayStatuse))).IsHead=true;
			ob1=way;	//For Create Next way		
		}
		else if(ran==6)
		{	
			des=22;
			
			way=(Transform)Instantiate(Way21,new Vector3(thisTransform.position.x+des,transform.position.y,transform.position.z),Quaternion.identity);			
			way.name="way21";
			((WayStatuse)way.GetComponent(typeof(WayStatuse))).IsHead=true;
			ob1=way;
		}
		else if(ran==7 && ob1.name!="way22")
		{
			des=8;
			int ranStar7=UnityEngine.Random.Range(1,4);
			float posY=0;
			
			if(ranStar7==1)
				posY=UnityEngine.Random.Range(1f,1.6f);
			else if(ranStar7==2)
				posY=0;
			else
				posY=0;
			
			way=(Transform)Instantiate(Way22,new Vector3(thisTransform.position.x+des,transform.position.y+posY,transform.position.z),Quaternion.identity);
			way.name="way22";
			((WayStatuse)way.GetComponent(typeof(WayStatuse))).IsHead=true;
			ob1=way;	//For Create Next way
		}
		else if(ran==8)
		{   
			// Places a Way33 at a random height: one roll in three raises it 1 to 3, one lowers it
			// 1 to 2, and the rest leave it level.
			des=23;
			int ranStar7=UnityEngine.Random.Range(1,4);
			float posY=0;
			
			if(ranStar7==1)
				posY=UnityEngine.Random.Range(1f,3.0f);
			else if(ranStar7==2)
				posY=UnityEngine.Random.Range(-2f,-1f);
			else
				posY=0;



			
			way=(Transform)Instantiate(Way33,new Vector3(thisTransform.position.x+des,transform.position.y+posY,transform.position.z),Quaternion.identity);
			way.name="way33";
			((WayStatuse)way.gameObject.GetComponent(typeof(WayStatuse))).IsHead=true;
			ob1=way;	//For Create Next way
		}
		else
		{
			// Reached for ran 9 or any other value outside 1 to 8, and for type 7 when it is
			// blocked; lays a single way34.
			Debug.Log("it else....");
			des = 20;
			
			way=(Transform)Instantiate(Way34,new Vector3(thisTransform.position.x+des,transform.position.y,transform.position.z),Quaternion.identity);
			way.name="way34";
			((WayStatuse)way.GetComponent (typeof(WayStatuse))).IsHead=true;
			ob1=way;	//For Create Next way			
		}
	}
	

	
	/// <summary>
	/// Runs when another collider leaves this trigger; nothing happens unless play is active.
	/// </summary>
	public virtual void OnTriggerExit (Collider other)
	{


		if(!GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec && !GameController.TimeTheEnd){

			// Track pieces tagged LastWay or LastWay1 request the next piece as they pass out; for
			// LastWay, objects named way44 or ColiderInway are excluded.
			if(other.gameObject.tag  ==	"LastWay" && other.gameObject.name !="way44" && other.gameObject.name !="ColiderInway")	
				CreateWay();
			
			if(other.gameObject.tag  ==	"LastWay1"   )
				CreateWay();
			


			if(other.gameObject.tag=="ColiderMakeEnemy")
			{	

				// Obstacles spawn only until 10 units before the end, at most once per Spawn1
				// units, and only when GameController.spwners is set. Between timeTheEnd-10 and
				// timeTheEnd nothing spawns.
				if(GameController.timePluse < GameController.timeTheEnd-10 )
				{
					
					if(GameController.timePluse > lastShot + Spawn1 && GameController.spwners)
					{
						createGinger(other.gameObject);
						lastShot=GameController.timePluse;
						
					}
				}
				else if(GameController.timePluse >= GameController.timeTheEnd && create1==1)
				{
					// Places the house at the x of the marker that left, at fixed y -4 and z 5.
					Instantiate(HouseTr,new Vector3(other.gameObject.transform.position.x,-4,5),Quaternion.identity);
					
					create1=2;
				}
				
				
			}


		}

	}





}
