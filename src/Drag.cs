/*
 * Lets the player drag a scene object with the mouse and acts on where it is dropped, across
 * several cleaning and tidying scenes. On press it records the offset from cursor to object and
 * the start position, hides the cursor, plays a pick sound, moves the "ind" and "ind1" markers
 * and, for tools, writes a tool code into the shared GameManager singleton. Each drag frame the
 * object follows the cursor, and tag or name checks test it against a rectangle; inside, a branch
 * either completes at once or fades tk2d sprite alphas a step per frame until a threshold.
 * Completing destroys this component, updates GameManager counters or flags and notifies a scene
 * script (pool_script, tractor_wash, cow_script or interior_scene). On release, a still-live
 * component snaps the object back to the recorded start and resets markers and sounds.
 */
using UnityEngine;
using UnityEngine.UI;
using tk2dRuntime.TileMap;
using System;
/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp are only sent to objects with a collider. The pool branch
/// also disables this BoxCollider once an item is placed.
/// </summary>
[RequireComponent(typeof(BoxCollider))]


public class Drag : MonoBehaviour
{
	
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor, captured on press and re-added every drag
	/// frame so the object keeps its grab point instead of jumping to the cursor.
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// Raised with no arguments on press, on each drag frame and on release, before any of the tag
	/// or name handling below.
	/// </summary>
	public event Action ActionDownEvent; 
	public event Action ActionMoveEvent; 
	public event Action ActionUpEvent; 
	/// <summary>
	/// Drop rectangle used by most drop branches: x must lie strictly between xg (lower) and xl
	/// (upper), and y strictly between yg (lower) and yl (upper). They are set per object, and the
	/// pool and tool_2 and i_tool_2/i_tool_3 zones ignore them in favour of fixed numbers.
	/// </summary>
	public float xl;
	public float xg;
	public float yl;
	public float yg;
	
	/// <summary>
	/// Target that tools, t_tools, c_tools else-branch, dust_items and shoes branches snap to on a
	/// finished drop. Tools and t/c_tools assign it to localPosition, while dust_items and shoes
	/// assign it to world position after reparenting.
	/// </summary>
	public Vector2 pos;

	void OnMouseDown()
	{
		// Screen point converted with the depth in screenPoint.z, so the same conversion in
		// OnMouseDrag cancels out and the object starts moving from exactly where it was.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible=false;
		if(ActionDownEvent !=null){
			ActionDownEvent();
		}


		// One shared slot in the singleton, not per object; it holds the start position of
		// whichever Drag was pressed last, and OnMouseUp restores the object to it.
		GameManager.Instance.is_old_position =gameObject.transform.position;

		// GameObject.Find looks up by name on every call, so every named object used in this class
		// must exist and be active when the event fires.
		GameObject.Find("item_pick").GetComponent<AudioSource>().Play();
		// Pool items sort at 10 while held, 7 after a release and 6 once placed, keeping the held
		// item above the others.
		if(transform.tag =="pool"){
			
			gameObject.GetComponent<Renderer>().sortingOrder=10;
			GameObject.Find("ind").transform.position= new Vector2(4.36f,-0.38f);
		}

		// Pool tools: each press hides "ind", points "ind1" at that tool's target and stores a
		// tool code that OnMouseDrag later passes to pool_script.tool_work.
		if(transform.name =="tool_1" ){
			GameObject.Find("ind").transform.position= new Vector2(10f,1f);
			GameObject.Find("ind1").transform.position= new Vector2(-2.03f,1.14f);
			GameManager.Instance.i_tool_check=1;
		}
		if(transform.name =="tool_3" ){
			GameObject.Find("ind").transform.position= new Vector2(10f,1f);
			GameObject.Find("ind1").transform.position= new Vector2(1.73f,0.91f);
			GameManager.Instance.i_tool_check=3;
		}
		if(transform.name =="tool_4" ){
			GameObject.Find("ind").transform.position= new Vector2(10f,1f);
			GameObject.Find("ind1").transform.position= new Vector2(-1.31f,0.04f);
			GameManager.Instance.i_tool_check=4;
		}
		// tool_2 has no drop target of its own here; it scrubs three areas in OnMouseDrag. Indi
		// child 2 marks splash_4, child 3 marks splash_1/splash_3 and child 4 marks
		// dust/splash_2/splash_5, and each is shown only while its b_splash flag is still false.
		if(transform.name =="tool_2" ){
			GameObject.Find("ind").transform.position= new Vector2(10f,1f);
			if(!GameManager.Instance.b_splash_4){
				GameObject.Find("indi").transform.GetChild(2).gameObject.SetActive(true);
				GameObject.Find("splash_sound").GetComponent<AudioSource>().Play();
			}
			if(!GameManager.Instance.b_splash_13){
				GameObject.Find("indi").transform.GetChild(3).gameObject.SetActive(true);
			}

			if(!GameManager.Instance.b_splash_25){
				GameObject.Find("indi").transform.GetChild(4).gameObject.SetActive(true);
			}

			GameManager.Instance.i_tool_check=2;
		}

		// Tractor and cattle tools share one code field, i_t_tool_check; e.g. both t_tool_4 and
		// c_tool_4 write 4, which selects the shower branch in the t_tools and c_tools drag
		// handling.
		if(transform.name =="t_tool_1" ){
			GameObject.Find("ind").transform.position= new Vector2(2.06f,-2.2f);
			GameManager.Instance.i_t_tool_check=1;
		}

		if(transform.name =="t_tool_3" ){
			GameObject.Find("ind").transform.position= new Vector2(1.21f,0.14f);
			GameManager.Instance.i_t_tool_check=3;
		}
		if(transform.name =="t_tool_5" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Play();
			GameObject.Find("ind").transform.position= new Vector2(1.21f,0.14f);
			GameManager.Instance.i_t_tool_check=5;
		}
		if(transform.name =="t_tool_4" ){
			GameObject.Find("ind").transform.position= new Vector2(1.21f,0.14f);
			GameObject.Find("shower_sound").GetComponent<AudioSource>().Play();

			// "wtr" particles run only while the shower tool is held: they stop on release in
			// OnMouseUp or when the shower finishes in OnMouseDrag.
			GameObject.Find("wtr").GetComponent<ParticleSystem>().Play();
			GameManager.Instance.i_t_tool_check=4;
		}
		if(transform.name =="c_tool_4" ){
			GameObject.Find("ind").transform.position= new Vector2(3.02f,-0.03f);
			GameObject.Find("shower_sound").GetComponent<AudioSource>().Play();
			
			GameObject.Find("wtr").GetComponent<ParticleSystem>().Play();
			GameManager.Instance.i_t_tool_check=4;
		}
		if(transform.name =="t_tool_2" ){
			GameObject.Find("ind").transform.position= new Vector2(0.21f,0.72f);
			GameManager.Instance.i_t_tool_check=2;
		}

		if(transform.name =="t_tool_21" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Play();
			GameObject.Find("ind").transform.position= new Vector2(0.21f,0.72f);
			GameManager.Instance.i_t_tool_check=21;
		}
		if(transform.name =="c_tool_1" ){
			GameObject.Find("ind").transform.position= new Vector2(2.57f,-0.68f);
			GameManager.Instance.i_t_tool_check=1;
		}
		
		if(transform.name =="c_tool_3" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Play();
			GameObject.Find("ind").transform.position= new Vector2(2.48f,-0.03f);
			GameManager.Instance.i_t_tool_check=3;
		}
		
		if(transform.name =="c_tool_5" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Play();
			GameObject.Find("ind").transform.position= new Vector2(3.02f,-0.03f);
			GameManager.Instance.i_t_tool_check=5;
		}
		if(transform.name =="c_tool_2" ){
			GameObject.Find("ind").transform.position= new Vector2(3.02f,-0.03f);
			GameManager.Instance.i_t_tool_check=2;
		}

		// Shrinks the "dust_2" object to half size while it is held; OnMouseUp scales it back to 1
		// over the same 0.5 seconds.
		if(transform.name =="dust_2" ){
			iTween.ScaleTo(GameObject.Find("dust_2"),iTween.Hash("scale",new Vector3(0.5f,0.5f,1f), 
				"time",.5f,"easetype", iTween.EaseType.easeInOutBack));

		}
		if(transform.tag =="dust_items" ){

			GameObject.Find("ind").transform.position= new Vector2(4.57f,-1.56f);

		}


		// Shoes and bags each point "ind" at their own slot on press; OnMouseUp moves it to x 10
		// at the same height.
		if(transform.name =="shoe_1" ){
			
			GameObject.Find("ind").transform.position= new Vector2(4.04f,1.06f);
			
		}
		if(transform.name =="shoe_2" ){
			
			GameObject.Find("ind").transform.position= new Vector2(4.04f,0.22f);
			
		}
		if(transform.name =="shoe_3" ){
			
			GameObject.Find("ind").transform.position= new Vector2(4.04f,-0.37f);
			
		}
		if(transform.name =="shoe_4" ){
			
			GameObject.Find("ind").transform.position= new Vector2(4.04f,-0.87f);
			
		}
		//bag
		if(transform.name =="bag_1" ){
			
			GameObject.Find("ind").transform.position= new Vector2(4.61f,1.06f);
			
		}
		if(transform.name =="bag_2" ){
			
			GameObject.Find("ind").transform.position= new Vector2(4.61f,0.22f);
			
		}
		if(transform.name =="bag_3" ){
			
			GameObject.Find("ind").transform.position= new Vector2(4.61f,-0.37f);
			
		}
		if(transform.name =="bag_4" ){
			
			GameObject.Find("ind").transform.position= new Vector2(4.61f,-0.87f);
			
		}
		// x 10 is the position this class uses throughout to move a marker aside; i_tool_2 and
		// i_tool_3 send "ind" there because their targets are shown by the indi children instead.
		if(transform.name =="i_tool_1" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Play();
			GameObject.Find("ind").transform.position= new Vector2(1.57f,1.64f);
			
		}

		if(transform.name =="i_tool_2" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Play();
			GameObject.Find("ind").transform.position= new Vector2(10f,-0.97f);
			// Here a b_dust flag being true means that area is still dirty: OnMouseDrag sets it
			// false when cleared, the reverse of the b_splash flags used by tool_2.
			if(GameManager.Instance.b_dust_1){
				GameObject.Find("indi").transform.GetChild(1).gameObject.SetActive(true);
			}
			
			if(GameManager.Instance.b_dust_2){
				GameObject.Find("indi").transform.GetChild(2).gameObject.SetActive(true);
			}
			
			if(GameManager.Instance.b_dust_3){
				GameObject.Find("indi").transform.GetChild(3).gameObject.SetActive(true);
			}
			
			if(GameManager.Instance.b_dust_4){
				GameObject.Find("indi").transform.GetChild(4).gameObject.SetActive(true);
			}
			
			
		}

		// i_tool_3 reuses indi children 1 and 2, but for b_dust_5 (splash_5) and b_dust_6
		// (splash_4).
		if(transform.name =="i_tool_3" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Play();
			GameObject.Find("ind").transform.position= new Vector2(10f,-0.97f);
			if(GameManager.Instance.b_dust_5){
				GameObject.Find("indi").transform.GetChild(1).gameObject.SetActive(true);
			}
			
			if(GameManager.Instance.b_dust_6){
				GameObject.Find("indi").transform.GetChild(2).gameObject.SetActive(true);
			}
			
		
			
			
		}
	}
	/// <summary>
	/// Runs every frame while the button is held over this object, so every alpha step below is per
	/// frame and fade speed depends on frame rate. All branches are independent ifs tested in
	/// order, so an object matching a tag and a name runs both.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 cursorScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Depth from screenPoint.z plus the saved offset: the object moves by exactly the cursor's
		// world-space change since the press.
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorScreenPoint) + offset;
		transform.position = cursorPosition;


		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}




		//pool

		if(transform.tag =="pool"){
			// Fixed pool drop zone: 3.34 < x < 4.53 and -0.99 < y < 0.01, both bounds exclusive.
			if(gameObject.transform.position.x >3.34f){
				if(gameObject.transform.position.x <4.53f){
					if(gameObject.transform.position.y >-0.99f){
						if(gameObject.transform.position.y <0.01f){

							// Destroy is deferred to the end of the frame, so the rest of this
							// block still runs. Afterwards the component gets no more mouse
							// events, so OnMouseUp does not return the item to is_old_position and
							// it stays where this block puts it.
							Destroy(gameObject.GetComponent<Drag>());
							GameObject.Find("ind").transform.position= new Vector2(10f,-0.38f);
							gameObject.GetComponent<BoxCollider>().enabled=false;
							gameObject.transform.localScale=new Vector3(1f,1f,1f);
							GameObject.Find("complete").GetComponent<ParticleSystem>().Play();
							// Snaps to a fixed point first, so the tween always drops from (3.96,
							// -0.14) to y -1.58 whatever spot inside the zone the item was
							// released from.
							gameObject.transform.position= new Vector2(3.96f,-0.14f);
							iTween.MoveTo(gameObject,iTween.Hash("y",-1.58f, 
								"time",1f,"easetype", iTween.EaseType.easeInOutBack));
							GameObject.Find("item_drop").GetComponent<AudioSource>().Play();
							gameObject.GetComponent<Renderer>().sortingOrder=6;
							// Counts placed pool items; only the exact value 7 triggers the
							// finish, so the seventh drop shows "next" (slid to x 4 after 0.5 s)
							// and plays the success effects once.
							GameManager.Instance.i_pool_items++;

							if(	GameManager.Instance.i_pool_items==7){
								iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4f,"time",1f
									,"delay",.5f,"easetype",iTween.EaseType.easeInOutBack));
								
								GameObject.Find("gud_job").GetComponent<ParticleSystem>().Play();
								GameObject.Find("gud").GetComponent<AudioSource>().Play();
								GameObject.Find("good").GetComponent<AudioSource>().Play();
							}
						}
						
					}
					
				}
			}
		}
		//pool_tool

		if(transform.tag =="tools"){
			// Exclusive bounds; with xg = -1, xl = 1, yg = -1, yl = 1, position (0, 0) completes,
			// while (1, 0) does not.
			if(gameObject.transform.position.x > xg) {
				if(gameObject.transform.position.x <xl){
					if(gameObject.transform.position.y >yg){
						if(gameObject.transform.position.y < yl){

							Destroy(gameObject.GetComponent<Drag>());
							// pos is a Vector2, so assigning it to localPosition also sets local z
							// to 0.
							gameObject.transform.localPosition=pos;
							// i_tool_check was written on press of this tool, so pool_script
							// receives the code of the tool being dropped.
							GameObject.Find("pool_scene").GetComponent<pool_script>().tool_work(GameManager.Instance.i_tool_check);
							GameObject.Find("ind").transform.position= new Vector2(10f,1f);
							GameObject.Find("ind1").transform.position= new Vector2(10f,1.14f);
						}
					}	
				}
			}
		}



		// tool_2 scrubs three fixed rectangles by fading sprites 0.005 alpha per frame while
		// inside. From alpha 1 that takes 200 frames to reach 0; the zones overlap, so at (0,
		// -1.4) areas 2 and 3 fade together.
		if(transform.name =="tool_2" ){
			///splasher 1
			if(gameObject.transform.position.x >-4.71f){
				if(gameObject.transform.position.x <-3.62f){
					if(gameObject.transform.position.y >-2.75f){
						if(gameObject.transform.position.y <0.41f){
							if(!GameManager.Instance.b_splash_13){
								// Each step rebuilds the colour as white with the lowered alpha,
								// so any tint on these sprites is replaced; alpha keeps dropping
								// below 0 until both sprites are at or below 0.
								GameObject.Find("splash_1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_1").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find("splash_3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_3").GetComponent<tk2dSprite>().color.a-0.005f);
								
								if(GameObject.Find("splash_1").GetComponent<tk2dSprite>().color.a <=0 ){
									if(GameObject.Find("splash_3").GetComponent<tk2dSprite>().color.a <=0 ){
										// Setting the flag stops further fading of this area and
										// tells OnMouseDown not to show its indi marker again.
										GameManager.Instance.b_splash_13=true;
										GameObject.Find("indi").transform.GetChild(3).gameObject.SetActive(false);
										GameObject.Find("complete").GetComponent<ParticleSystem>().Play();
										// Stops the shared splash sound as soon as any one area
										// finishes, even if tool_2 is still over another
										// unfinished area.
										GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
										GameObject.Find("item_drop").GetComponent<AudioSource>().Play();
									}
									
									
								}
							}
							
						}
					}	
				}
			}
			
			
			
			///////////////splasher 2
			if(gameObject.transform.position.x >-0.49f){
				if(gameObject.transform.position.x <1.29f){
					if(gameObject.transform.position.y >-3.13f){
						if(gameObject.transform.position.y < -1.15f){
							// Second area: -0.49 < x < 1.29, -3.13 < y < -1.15; it finishes only
							// when splash_4, water_drop and water_layer are all at or below 0.
							if(!GameManager.Instance.b_splash_4){
								
								GameObject.Find("splash_4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_4").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find("water_drop").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("water_drop").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find("water_layer").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("water_layer").GetComponent<tk2dSprite>().color.a-0.005f);
								if(GameObject.Find("splash_4").GetComponent<tk2dSprite>().color.a <=0 ){
									if(GameObject.Find("water_drop").GetComponent<tk2dSprite>().color.a <=0 ){
										if(GameObject.Find("water_layer").GetComponent<tk2dSprite>().color.a <=0 ){
											GameObject.Find("indi").transform.GetChild(2).gameObject.SetActive(false);
											GameManager.Instance.b_splash_4=true;
											GameObject.Find("complete").GetComponent<ParticleSystem>().Play();
											GameObject.Find("item_drop").GetComponent<AudioSource>().Play();
											GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
										}
									}
									
								}
							}
							
						}
					}	
				}
			}
			
			
			
			
			//////////////////////splash 3
			
			if(gameObject.transform.position.x >-3.3f){
				if(gameObject.transform.position.x <3.49f){
					if(gameObject.transform.position.y >-1.68f){
						if(gameObject.transform.position.y < 1.36f){
							if(!GameManager.Instance.b_splash_25){
								
								// Third area: -3.3 < x < 3.49, -1.68 < y < 1.36, fading dust,
								// splash_2 and splash_5. tool_2 keeps its Drag component, so after
								// release it returns to its start position.
								GameObject.Find("dust").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("dust").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find("splash_2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_2").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find("splash_5").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_5").GetComponent<tk2dSprite>().color.a-0.005f);
								if(GameObject.Find("dust").GetComponent<tk2dSprite>().color.a <=0 ){
									if(GameObject.Find("splash_2").GetComponent<tk2dSprite>().color.a <=0 ){
										if(GameObject.Find("splash_5").GetComponent<tk2dSprite>().color.a <=0 ){
											GameObject.Find("indi").transform.GetChild(4).gameObject.SetActive(false);
											GameManager.Instance.b_splash_25=true;
											GameObject.Find("item_drop").GetComponent<AudioSource>().Play();
											GameObject.Find("complete").GetComponent<ParticleSystem>().Play();
											GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
										}
									}
									
									
								}
							}
						}
					}	
				}
			}
			
		}
		
		
		
		
		
		
		// Tractor tools: the i_t_tool_check code stored on press picks the branch, 4 and 5 are
		// gradual, and any other code completes the drop at once.
		if(transform.tag =="t_tools"){
			if(gameObject.transform.position.x > xg) {
				if(gameObject.transform.position.x <xl){
					if(gameObject.transform.position.y >yg){
						if(gameObject.transform.position.y < yl){
							
							
							
							
							
							if(GameManager.Instance.i_t_tool_check ==4){

								// Shower step: dust1, dust2 and splashes lose 0.003 alpha per
								// frame while water_drops gains 0.003, so from alpha 1 and 0 both
								// reach their thresholds after about 334 frames in the zone.
								GameObject.Find("dust1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("dust1").GetComponent<tk2dSprite>().color.a-0.003f);
								GameObject.Find("dust2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("dust2").GetComponent<tk2dSprite>().color.a-0.003f);
								GameObject.Find("splashes").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splashes").GetComponent<tk2dSprite>().color.a-0.003f);
								
								GameObject.Find("water_drops").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("water_drops").GetComponent<tk2dSprite>().color.a+0.003f);
								
								if(GameObject.Find("dust1").GetComponent<tk2dSprite>().color.a <=0 ){
									if(GameObject.Find("dust2").GetComponent<tk2dSprite>().color.a <=0 ){
										if(GameObject.Find("splashes").GetComponent<tk2dSprite>().color.a <=0 ){
											
											// All four conditions must hold in the same frame;
											// water_drops only counts once its alpha is 1 or more.
											if(GameObject.Find("water_drops").GetComponent<tk2dSprite>().color.a >=1 ){
												// The shower tool is not snapped to pos; with this
												// component gone, OnMouseUp no longer returns it, so
												// it is left where it was dragged.
												Destroy(gameObject.GetComponent<Drag>());
												
												GameObject.Find("shower_sound").GetComponent<AudioSource>().Stop();
												GameObject.Find("wtr").GetComponent<ParticleSystem>().Stop();
												GameObject.Find("tractor_scene").GetComponent<tractor_wash>().tool_work(GameManager.Instance.i_t_tool_check);
												GameObject.Find("ind").transform.position= new Vector2(10f,-1.95f);
											}
										}
									}
									
								}
							}
							
							
							else if(GameManager.Instance.i_t_tool_check ==5){
								
								
								
								// Code 5 reverses the shower: water_drops drains 0.003 per frame
								// and the step completes once it reaches 0 or below.
								GameObject.Find("water_drops").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("water_drops").GetComponent<tk2dSprite>().color.a-0.003f);
								
								if(GameObject.Find("water_drops").GetComponent<tk2dSprite>().color.a <=0 ){
									

										Destroy(gameObject.GetComponent<Drag>());
										GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
										GameObject.Find("tractor_scene").GetComponent<tractor_wash>().tool_work(GameManager.Instance.i_t_tool_check);
										GameObject.Find("ind").transform.position= new Vector2(10f,-1.95f);
									
								}
							}
							
							else{
								// Instant tools snap to pos and report their code to tractor_wash
								// in the same frame they enter the rectangle.
								Destroy(gameObject.GetComponent<Drag>());
								gameObject.transform.localPosition=pos;
								
								GameObject.Find("ind").transform.position= new Vector2(10f,-1.95f);
								GameObject.Find("tractor_scene").GetComponent<tractor_wash>().tool_work(GameManager.Instance.i_t_tool_check);
							}
							
							
						}
					}	
				}
			}
		}


		// Matched by name, not tag: raises splashes to full while drop1 and drop2 fade, all at
		// 0.003 per frame, and completes when both drops are at or below 0 and splashes is at 1 or
		// more.
		if(transform.name =="t_tool_21"  ){
			if(gameObject.transform.position.x > xg) {
				if(gameObject.transform.position.x <xl){
					if(gameObject.transform.position.y >yg){
						if(gameObject.transform.position.y < yl){
							GameObject.Find("splashes").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splashes").GetComponent<tk2dSprite>().color.a+0.003f);
							GameObject.Find("drop1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("drop1").GetComponent<tk2dSprite>().color.a-0.003f);
							GameObject.Find("drop2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("drop2").GetComponent<tk2dSprite>().color.a-0.003f);
							
							if(GameObject.Find("drop2").GetComponent<tk2dSprite>().color.a <=0 ){
								if(GameObject.Find("drop1").GetComponent<tk2dSprite>().color.a <=0 ){
									if(GameObject.Find("splashes").GetComponent<tk2dSprite>().color.a >=1 ){
										Destroy(gameObject.GetComponent<Drag>());
										GameObject.Find("tractor_scene").GetComponent<tractor_wash>().tool_work(GameManager.Instance.i_t_tool_check);
										GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
										GameObject.Find("ind").transform.position= new Vector2(10f,-1.95f);
									}
								}
								
							}
						}
					}	
				}
			}
		}




		// Cattle tools mirror the tractor branch, reporting to cow_script and parking "ind" at a
		// different y.
		if(transform.tag =="c_tools"){
			if(gameObject.transform.position.x > xg) {
				if(gameObject.transform.position.x <xl){
					if(gameObject.transform.position.y >yg){
						if(gameObject.transform.position.y < yl){
							
							
							
							
							
							if(GameManager.Instance.i_t_tool_check ==4){
								
								GameObject.Find("dust1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("dust1").GetComponent<tk2dSprite>().color.a-0.003f);
								GameObject.Find("dust2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("dust2").GetComponent<tk2dSprite>().color.a-0.003f);
								GameObject.Find("splashes").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splashes").GetComponent<tk2dSprite>().color.a-0.003f);
								// cow_Dust is rebuilt with a fixed (0.2, 0.7, 0.4) tint rather
								// than white, so only its alpha changes from step to step.
								GameObject.Find("cow_Dust").GetComponent<tk2dSprite>().color=new Color(0.2f,0.7f,0.4f,GameObject.Find("cow_Dust").GetComponent<tk2dSprite>().color.a-0.003f);
								
								GameObject.Find("water_drops").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("water_drops").GetComponent<tk2dSprite>().color.a+0.003f);
								
								if(GameObject.Find("dust1").GetComponent<tk2dSprite>().color.a <=0 ){
									if(GameObject.Find("dust2").GetComponent<tk2dSprite>().color.a <=0 ){
										if(GameObject.Find("splashes").GetComponent<tk2dSprite>().color.a <=0 ){
											
											if(GameObject.Find("water_drops").GetComponent<tk2dSprite>().color.a >=1 ){
												// The shower completes only when cow_Dust has also
												// faded to 0 or below, in addition to the same four
												// conditions as the tractor shower.
												if(GameObject.Find("cow_Dust").GetComponent<tk2dSprite>().color.a <=0 ){
													Destroy(gameObject.GetComponent<Drag>());
													
													GameObject.Find("wtr").GetComponent<ParticleSystem>().Stop();
													GameObject.Find("Cattle_scene").GetComponent<cow_script>().tool_work(GameManager.Instance.i_t_tool_check);
													GameObject.Find("shower_sound").GetComponent<AudioSource>().Stop();
                                                    GameObject.Find("ind").transform.position= new Vector2(10f,-0.03f);
												}
											}
										
										
										
										
										}
									}
									
								}
							}
							
							
							else if(GameManager.Instance.i_t_tool_check ==5){
								
								
								
								// Same drain as the tractor's code 5: water_drops must reach alpha
								// 0 or below before cow_script is told.
								GameObject.Find("water_drops").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("water_drops").GetComponent<tk2dSprite>().color.a-0.003f);
								
								if(GameObject.Find("water_drops").GetComponent<tk2dSprite>().color.a <=0 ){
									
									
									Destroy(gameObject.GetComponent<Drag>());
									GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
									GameObject.Find("Cattle_scene").GetComponent<cow_script>().tool_work(GameManager.Instance.i_t_tool_check);
									GameObject.Find("ind").transform.position= new Vector2(10f,-0.03f);
								}
							}
							
							
							else{
								// Any other cattle code completes immediately, snapping to pos and
								// reporting the stored code.
								Destroy(gameObject.GetComponent<Drag>());
								gameObject.transform.localPosition=pos;
								GameObject.Find("Cattle_scene").GetComponent<cow_script>().tool_work(GameManager.Instance.i_t_tool_check);
								
								GameObject.Find("ind").transform.position= new Vector2(10f,-0.03f);
							}
							
							
							
							
						}
					}	
				}
			}
		}



		// By name: raises cow_Dust to alpha 1 or more with its fixed tint while drop1 and drop2
		// fade to 0; all three must reach their thresholds before completing.
		if(transform.name =="c_tool_3"  ){
			if(gameObject.transform.position.x > xg) {
				if(gameObject.transform.position.x <xl){
					if(gameObject.transform.position.y >yg){
						if(gameObject.transform.position.y < yl){
							GameObject.Find("cow_Dust").GetComponent<tk2dSprite>().color=new Color(0.2f,0.7f,0.4f,GameObject.Find("cow_Dust").GetComponent<tk2dSprite>().color.a+0.003f);
							GameObject.Find("drop1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("drop1").GetComponent<tk2dSprite>().color.a-0.003f);
							GameObject.Find("drop2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("drop2").GetComponent<tk2dSprite>().color.a-0.003f);
							
							if(GameObject.Find("drop2").GetComponent<tk2dSprite>().color.a <=0 ){
								if(GameObject.Find("drop1").GetComponent<tk2dSprite>().color.a <=0 ){
									if(GameObject.Find("cow_Dust").GetComponent<tk2dSprite>().color.a >=1 ){
										Destroy(gameObject.GetComponent<Drag>());
										GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
										GameObject.Find("Cattle_scene").GetComponent<cow_script>().tool_work(GameManager.Instance.i_t_tool_check);
										GameObject.Find("ind").transform.position= new Vector2(10f,-0.03f);
									}
								}
								
							}
						}
					}	
				}
			}
		}




		// Dust items drop into the "dust_been" holder when released inside the rectangle.
		if(transform.tag =="dust_items"){
			if(gameObject.transform.position.x > xg) {
				if(gameObject.transform.position.x <xl){
					if(gameObject.transform.position.y >yg){
						if(gameObject.transform.position.y < yl){
							
							GameObject.Find("com_sound").GetComponent<AudioSource>().Play();
							Destroy(gameObject.GetComponent<Drag>());
							// Reparented before positioning; pos is then set in world space and
							// the tween moves only y, to -2.83.
							gameObject.transform.parent= GameObject.Find("dust_been").transform;
							gameObject.transform.position=pos;
							GameObject.Find("ind").transform.position=new Vector2(10f,-0.38f);
							iTween.MoveTo(gameObject,iTween.Hash("y",-2.83f,
								"Time",1f, "easetype",iTween.EaseType.easeInOutBack ));
							// Only the exact count 3 sends "dust_been" off to x 10 after a 1
							// second delay and calls interior_scene.call_bar, so the third item in
							// triggers it once.
							GameManager.Instance.i_dust_items++;
							if(GameManager.Instance.i_dust_items ==3){
								iTween.MoveTo(GameObject.Find("dust_been"),iTween.Hash("x",10f,"time",1f,
									"delay",1f));
								GameObject.Find("Scene_5").GetComponent<interior_scene>().call_bar();
								GameObject.Find("fab").GetComponent<AudioSource>().Play();
							}
						}
					}	
				}
			}
		}
		
		
		
		// Shoes are parented to "stand", placed at pos in world space and tweened to scale 1 over
		// 0.1 seconds.
		if(transform.tag =="shoes"){
			if(gameObject.transform.position.x > xg) {
				if(gameObject.transform.position.x <xl){
					if(gameObject.transform.position.y >yg){
						if(gameObject.transform.position.y < yl){
							
							
							Destroy(gameObject.GetComponent<Drag>());
							
							gameObject.transform.parent= GameObject.Find("stand").transform;
							
							gameObject.transform.position=pos;
							iTween.ScaleTo(gameObject,iTween.Hash("scale", new Vector3(1f,1f,1f),"time",.1f));
							GameObject.Find("ind").transform.position=new Vector2(10f,-0.37f);
							
							GameObject.Find("com_sound").GetComponent<AudioSource>().Play();
							GameObject.Find("complete").GetComponent<ParticleSystem>().Play();
							// The shared counter must reach exactly 8 before call_bar runs; with
							// eight placements the eighth is the one that triggers it.
							GameManager.Instance.i_stand_items++;
							if(GameManager.Instance.i_stand_items ==8){
								
								GameObject.Find("Scene_5").GetComponent<interior_scene>().call_bar();
								GameObject.Find("fab").GetComponent<AudioSource>().Play();
							}
							
						}
					}	
				}
			}
		}



		// i_tool_1 fades splash_9 by 0.005 per frame (200 frames from alpha 1) while inside its
		// rectangle.
		if(transform.name =="i_tool_1" ){
			if(gameObject.transform.position.x > xg) {
				if(gameObject.transform.position.x <xl){
					if(gameObject.transform.position.y >yg){
						if(gameObject.transform.position.y < yl){
							
							GameObject.Find("splash_9").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_9").GetComponent<tk2dSprite>().color.a-0.005f);
							
							if(GameObject.Find("splash_9").GetComponent<tk2dSprite>().color.a <=0 ){
								
								
								// Enables icon_2's tk2dButton and starts an endless ping-pong
								// scale pulse between its current scale and 1.1.
								GameObject.Find("icon_2").GetComponent<tk2dButton>().enabled=true;

								iTween.ScaleTo(GameObject.Find("icon_2"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f), 
									"time",.5f,"looptype", iTween.LoopType.pingPong ));

								GameObject.Find("ind").transform.position= new Vector2(10f,-0.97f);
								
								GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
								GameObject.Find("com_sound").GetComponent<AudioSource>().Play();
								GameObject.Find("complete").GetComponent<ParticleSystem>().Play();
								
								Destroy(gameObject.GetComponent<Drag>());
								
								// Without this component nothing returns the tool to
								// is_old_position, so it is tweened away to x 10 instead.
								iTween.MoveTo(gameObject,iTween.Hash("x",10f,"time",1f
									,"easetype",iTween.EaseType.easeInOutBack));
								
								// "ind" is moved twice in this block; this later assignment is the
								// one that stays.
								GameObject.Find("ind").transform.position= new Vector2(10f,-0.38f);
							}
						}
					}	
				}
			}
		}
		
		
		
		// i_tool_2 scrubs four fixed areas, each active only while its b_dust flag is still true.
		// The component is never destroyed here, so after each release OnMouseUp returns the tool
		// to its start.
		if(transform.name =="i_tool_2" ){
			if(gameObject.transform.position.x > 2f) {
				if(gameObject.transform.position.x <3.45f){
					if(gameObject.transform.position.y >0.75f){
						if(gameObject.transform.position.y <2.07f){
							if(GameManager.Instance.b_dust_1){
								GameObject.Find("splash_8").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_8").GetComponent<tk2dSprite>().color.a-0.005f);
								
								if(GameObject.Find("splash_8").GetComponent<tk2dSprite>().color.a <=0 ){
									// Clearing the flag stops this area fading, keeps OnMouseDown
									// from showing its marker again and calls
									// interior_scene.call_vacume once for this area.
									GameManager.Instance.b_dust_1=false;
									GameObject.Find("Scene_5").GetComponent<interior_scene>().call_vacume();
									
									
									GameObject.Find("indi").transform.GetChild(1).gameObject.SetActive(false);
									// Moves the now-hidden indi child to a new position as well as
									// deactivating it.
									GameObject.Find("indi").transform.GetChild(1).position= new Vector2(-0.3f,-2.41f);
									
									GameObject.Find("ind").transform.position= new Vector2(10f,-0.38f);
									GameObject.Find("com_sound").GetComponent<AudioSource>().Play();
									GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
									
								}
							}
						}
					}	
				}
			}
			
			
			
			if(gameObject.transform.position.x >-1.98f) {
				if(gameObject.transform.position.x <0.87f){
					if(gameObject.transform.position.y >-3.21f){
						if(gameObject.transform.position.y <-1.89f){
							if(GameManager.Instance.b_dust_2){
								GameObject.Find("splash_1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_1").GetComponent<tk2dSprite>().color.a-0.005f);
								
								if(GameObject.Find("splash_1").GetComponent<tk2dSprite>().color.a <=0 ){
									GameManager.Instance.b_dust_2=false;
									GameObject.Find("Scene_5").GetComponent<interior_scene>().call_vacume();
									
									
									GameObject.Find("indi").transform.GetChild(2).gameObject.SetActive(false);
									GameObject.Find("indi").transform.GetChild(2).position= new Vector2(-2.68f,-1.23f);
									GameObject.Find("com_sound").GetComponent<AudioSource>().Play();
									GameObject.Find("ind").transform.position= new Vector2(10f,-0.38f);
									GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
									
									
								}
							}
						}
					}	
				}
			}
			
			//splash_3 splash_6 splash_7
			if(gameObject.transform.position.x >-1.24f) {
				if(gameObject.transform.position.x <2.42f){
					if(gameObject.transform.position.y >-1.08f){
						if(gameObject.transform.position.y <0.97f){
							if(GameManager.Instance.b_dust_3){
								GameObject.Find("splash_3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_3").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find("splash_6").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_6").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find("splash_7").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_7").GetComponent<tk2dSprite>().color.a-0.005f);
								
								// This area fades splash_3, splash_6 and splash_7, but completion
								// is decided by splash_3 and splash_7 alone.
								if(GameObject.Find("splash_3").GetComponent<tk2dSprite>().color.a <=0 ){
									if(GameObject.Find("splash_7").GetComponent<tk2dSprite>().color.a <=0 ){
										
										
										GameManager.Instance.b_dust_3=false;
										GameObject.Find("Scene_5").GetComponent<interior_scene>().call_vacume();

										GameObject.Find("indi").transform.GetChild(3).gameObject.SetActive(false);
										GameObject.Find("ind").transform.position= new Vector2(10f,-0.38f);
										GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
										
									}
								}
							}
						}
					}	
				}
			}
			
			//splash_10 splash_11
			if(gameObject.transform.position.x >-4f) {
				if(gameObject.transform.position.x <-2.21f){
					if(gameObject.transform.position.y >0.01f){
						if(gameObject.transform.position.y <1.33f){
							if(GameManager.Instance.b_dust_4){
								GameObject.Find("splash_10").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_10").GetComponent<tk2dSprite>().color.a-0.005f);
								GameObject.Find("splash_11").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_11").GetComponent<tk2dSprite>().color.a-0.005f);
								
								// Both splash_10 and splash_11 must reach 0 or below before the
								// area counts as clean.
								if(GameObject.Find("splash_10").GetComponent<tk2dSprite>().color.a <=0 ){
									if(GameObject.Find("splash_11").GetComponent<tk2dSprite>().color.a <=0 ){
										
										
										GameManager.Instance.b_dust_4=false;
										GameObject.Find("Scene_5").GetComponent<interior_scene>().call_vacume();
										
										GameObject.Find("indi").transform.GetChild(4).gameObject.SetActive(false);
										GameObject.Find("ind").transform.position= new Vector2(10f,-0.38f);
										GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
										
									}
								}
							}
						}
					}	
				}
			}
		}
		
		if(transform.name =="i_tool_3" ){
			//splash_5
			if(gameObject.transform.position.x >-1.81f) {
				if(gameObject.transform.position.x <0.77f){
					if(gameObject.transform.position.y >-3.2f){
						if(gameObject.transform.position.y <-1.13f){
							// i_tool_3 has two areas gated by b_dust_5 and b_dust_6; each clears
							// with a call to interior_scene.call_sofa instead of call_vacume.
							if(GameManager.Instance.b_dust_5){
								GameObject.Find("splash_5").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_5").GetComponent<tk2dSprite>().color.a-0.005f);
								
								if(GameObject.Find("splash_5").GetComponent<tk2dSprite>().color.a <=0 ){
									
									
									
									GameManager.Instance.b_dust_5=false;
									GameObject.Find("Scene_5").GetComponent<interior_scene>().call_sofa();
									GameObject.Find("ind").transform.position= new Vector2(10f,-0.38f);
									
									
									GameObject.Find("indi").transform.GetChild(1).gameObject.SetActive(false);
									
									GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
									
								}
							}
						}
					}	
				}
			}
			
			
			//splash_4
			if(gameObject.transform.position.x >-3.91f) {
				if(gameObject.transform.position.x <-1.4f){
					if(gameObject.transform.position.y >-2.32f){
						if(gameObject.transform.position.y <0.45f){
							if(GameManager.Instance.b_dust_6){
								GameObject.Find("splash_4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("splash_4").GetComponent<tk2dSprite>().color.a-0.005f);
								
								// The shared splash sound is stopped here as soon as this one area
								// clears.
								if(GameObject.Find("splash_4").GetComponent<tk2dSprite>().color.a <=0 ){
									
									
									
									GameManager.Instance.b_dust_6=false;
									GameObject.Find("Scene_5").GetComponent<interior_scene>().call_sofa();
									GameObject.Find("ind").transform.position= new Vector2(10f,-0.38f);
									
									
									GameObject.Find("indi").transform.GetChild(2).gameObject.SetActive(false);
									
									GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
									
								}
							}
						}
					}	
				}
			}
		}
	}
	/// <summary>
	/// Only reached while this component still exists, so drags completed in OnMouseDrag skip all
	/// of this.
	/// </summary>
	void OnMouseUp()
	{
		
		// Restores the cursor hidden on press, then raises ActionUpEvent before any reset.
		Cursor.visible=true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
		
		// Every still-live draggable returns to the start position recorded on press, whether or
		// not it reached a zone.
		gameObject.transform.position= GameManager.Instance.is_old_position;

		// Release sound plays for every drop that was not completed.
		GameObject.Find("item_drgd").GetComponent<AudioSource>().Play();
		if(transform.tag =="pool"){
			// Drops back to 7 from the 10 set on press, so an unplaced pool item sorts above
			// placed ones (6).
			gameObject.GetComponent<Renderer>().sortingOrder=7;
			GameObject.Find("ind").transform.position= new Vector2(10f,-0.38f);
		}

		// Stops the shower sound and particles started on press, so releasing early ends the
		// effect.
		if(transform.name =="t_tool_4" ){
			GameObject.Find("ind").transform.position= new Vector2(3.85f,-1.95f);
			GameObject.Find("shower_sound").GetComponent<AudioSource>().Stop();
			
			GameObject.Find("wtr").GetComponent<ParticleSystem>().Stop();
		}

		if(transform.name =="c_tool_4" ){
			GameObject.Find("ind").transform.position= new Vector2(4.03f,-2.09f);
			GameObject.Find("wtr").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("shower_sound").GetComponent<AudioSource>().Stop();
		}
		
		
		if(transform.name =="dust_2" ){
			iTween.ScaleTo(GameObject.Find("dust_2"),iTween.Hash("scale",new Vector3(1f,1f,1f), 
				"time",.5f,"easetype", iTween.EaseType.easeInOutBack));
			
		}
		// Pool tools send "ind1" aside and return "ind" to one fixed spot.
		if(transform.tag =="tools" ){
			GameObject.Find("ind1").transform.position= new Vector2(10f,1f);
			GameObject.Find("ind").transform.position= new Vector2(-0.5f,1.76f);
		}
		// Hides all three splash markers shown on press and resets the tool code to 2.
		if(transform.name =="tool_2" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
			GameObject.Find("ind").transform.position= new Vector2(-0.5f,1.76f);
			GameObject.Find("indi").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("indi").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("indi").transform.GetChild(4).gameObject.SetActive(false);

			GameManager.Instance.i_tool_check=2;
		}


		if(transform.name =="t_tool_1" ){
			GameObject.Find("ind").transform.position= new Vector2(3.85f,-1.95f);
		}
		
		
		if(transform.name =="t_tool_2" ){
			GameObject.Find("ind").transform.position= new Vector2(3.85f,-1.95f);
		}
		
		
		
		if(transform.name =="t_tool_3" ){
			GameObject.Find("ind").transform.position= new Vector2(3.85f,-1.95f);
		}
		// Tools that started the splash sound on press stop it on release; the others only move
		// "ind" back.
		if(transform.name =="t_tool_5" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
			GameObject.Find("ind").transform.position= new Vector2(3.85f,-1.95f);
		}
		if(transform.name =="t_tool_21" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
			GameObject.Find("ind").transform.position= new Vector2(3.85f,-1.95f);
		}
		if(transform.name =="c_tool_1" ){
			GameObject.Find("ind").transform.position= new Vector2(3.85f,-1.95f);
		}
		
		if(transform.name =="c_tool_3" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
			GameObject.Find("ind").transform.position= new Vector2(3.85f,-1.95f);
		}
		
		if(transform.name =="c_tool_5" ){
			GameObject.Find("ind").transform.position= new Vector2(3.85f,-1.95f);
		}
		if(transform.name =="c_tool_2" ){
			GameObject.Find("ind").transform.position= new Vector2(3.85f,-1.95f);
		}
		
		
		// Dust items, shoes and bags move "ind" to x 10 at the height they pointed at on press.
		if(transform.tag =="dust_items" ){
			
			GameObject.Find("ind").transform.position= new Vector2(10f,-1.56f);
			
		}
		
		
		if(transform.name =="shoe_1" ){
			
			GameObject.Find("ind").transform.position= new Vector2(10f,1.06f);
			
		}
		if(transform.name =="shoe_2" ){
			
			GameObject.Find("ind").transform.position= new Vector2(10f,0.22f);
			
		}
		if(transform.name =="shoe_3" ){
			
			GameObject.Find("ind").transform.position= new Vector2(10f,-0.37f);
			
		}
		if(transform.name =="shoe_4" ){
			
			GameObject.Find("ind").transform.position= new Vector2(10f,-0.87f);
			
		}
		
		
		//bag
		if(transform.name =="bag_1" ){
			
			GameObject.Find("ind").transform.position= new Vector2(10f,1.06f);
			
		}
		if(transform.name =="bag_2" ){
			
			GameObject.Find("ind").transform.position= new Vector2(10f,0.22f);
			
		}
		if(transform.name =="bag_3" ){
			
			GameObject.Find("ind").transform.position= new Vector2(10f,-0.37f);
			
		}
		if(transform.name =="bag_4" ){
			
			GameObject.Find("ind").transform.position= new Vector2(10f,-0.87f);
			
		}
		
		if(transform.name =="i_tool_1" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
			GameObject.Find("ind").transform.position= new Vector2(2.65f,-0.97f);
			
		}
		// Hides all four indi markers, including any already hidden by a cleared area.
		if(transform.name =="i_tool_2" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
			GameObject.Find("ind").transform.position= new Vector2(3.15f,-1.41f);
			GameObject.Find("indi").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("indi").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("indi").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("indi").transform.GetChild(4).gameObject.SetActive(false);
			
		}
		if(transform.name =="i_tool_3" ){
			GameObject.Find("splash_sound").GetComponent<AudioSource>().Stop();
			GameObject.Find("ind").transform.position= new Vector2(3.16f,-0.97f);
			// Only hides markers whose areas are still dirty; cleared ones were already hidden in
			// OnMouseDrag.
			if(GameManager.Instance.b_dust_5){
				GameObject.Find("indi").transform.GetChild(1).gameObject.SetActive(false);
			}
			
			if(GameManager.Instance.b_dust_6){
				GameObject.Find("indi").transform.GetChild(2).gameObject.SetActive(false);
			}
			
			
		}
	}
}
