using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Handles the mouse: starts a line, grows it while drawn, and lets it fall on release or contact.
/// </summary>
public class LineCreator : MonoBehaviour
{
	//Class to detect the position of the mouse and draw a line
	public GameObject linePrefab; //Instance of the line linePrefab
	public GameObject drawBoard;
	public GameObject mouseCollider;
	public GameObject maxText;
	
	/// <summary>
	/// Statics are shared across scenes, so Start and the reset scripts must clear them.
	/// </summary>
	public static bool isGameStarted;
	public static bool istouched;

	public static bool islineCounted;

	public static bool isBlockerTouched;
	public static bool blocked;
	
	private GameObject lineGo; //Placeholder for the line
	public LevelManager levelManager;
	public int lineCount;
	public float lineMass;
	
	public Line activeLine;
	//Vector to store the mouse posottion
	private Vector2 mousePos;
	//vector to store the start position of the mouse
	private Vector2 startPos;
	private float distance ;











	void Start ()
	{
		// Clears the win and fail flags, which statics keep from the last level.
		TimeCount.isWon = false;
		TimeCount.isFailed = false;
		isGameStarted = false;

	}

	void Update ()
	{

		//Get 2D mouse position and convert to a World Point
		mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);



		//check for any keydown event and a boolean istouched to verify that collider not already triggered
		//and is win
		//will execute if the mouse is not touched the boundary collider
		if(!istouched && !TimeCount.isWon && !TimeCount.isFailed)
		{

		// A new line starts only while at most nine have been drawn and the max message is hidden.
		if (Input.GetMouseButtonDown (0) && (lineCount<11)&&!maxText.activeInHierarchy && lineCount<=9)
		{
			
		
			//Instantiate the line at the position of the mouse
			lineGo = GameObject.Instantiate(linePrefab);
			activeLine = lineGo.GetComponent<Line>();
			// Kept hidden until the pointer is inside the play area, so a click outside never
			// shows a line.
			lineGo.SetActive(false);
			// The play area is the box from -5.3 to 5.3 across and -3.7 to 3.7 up.
			if(mousePos.x>=-5.3f && mousePos.x<=5.3f && mousePos.y>=-3.7f && mousePos.y<=3.7f)
			{
				isGameStarted=true;
				lineCount+=1;
				islineCounted=true;
				












			}
			mouseCollider.SetActive(true);
			mouseCollider.transform.position = mousePos;
						//now the mouse is touch the collider and then we can start drawing
			startPos=mousePos;











		} 
			// Leaving the play area while drawing drops the line at once.
			if(mousePos.x>=-5.3f && mousePos.x<=5.3f && mousePos.y>=-3.7f && mousePos.y<=3.7f)
			{
		

				
				if(mouseCollider.activeInHierarchy && lineGo!=null)
				{
		
					
					lineGo.SetActive(true);
					// Counts a line started outside the area when the pointer first enters it.
					if(islineCounted==false)
					{
		lineCount++;
						islineCounted=true;
					}
					if(isGameStarted==false)
					{
					isGameStarted=true;
	
					}


				}
				
		if (Input.GetMouseButtonUp (0))
		{
			
			// A line never shown is destroyed rather than dropped.
			if(!lineGo.activeInHierarchy)
			{
Destroy (lineGo.gameObject);
			}
			FallControl();
			
		}
			if (activeLine != null)
				{

			mouseCollider.transform.position = mousePos;
			activeLine.UpdateLine (mousePos);




				}
			}else
			{
			FallControl();
			// A release outside the area ends the stroke; a line never shown is destroyed.
			if (Input.GetMouseButtonUp (0) && lineGo!=null && !lineGo.activeInHierarchy)
			{
				Destroy (lineGo);
				activeLine = null;
				mouseCollider.SetActive(false);
			}
			}
		}
		// Reaching ten lines shows the max message, which blocks new lines.
		if(lineCount>9)
		{
			maxText.SetActive(true);
		}
		// A stroke over length 50 also shows the max message.
		if(activeLine!=null && activeLine.distance>50)
		{
			maxText.SetActive(true);
		}

		// Escape clears the flags before the scene change since statics outlive it.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			isGameStarted=false;
			TimeCount.isWon=false;
			levelManager.LoadScene("LevelScene");
		}
	
	}
	/// <summary>
	/// Cleared after Update so one contact blocks drawing for a single frame only.
	/// </summary>
	void LateUpdate()
	{
		istouched=false;

	}
	/// <summary>
	/// Called when the mouse collider hits an object: the line drops at once and drawing stops this
	/// frame.
	/// </summary>
	public void TouchMethod()
	{
		FallControl();
		istouched=true;
	}
	//function to make the line fall
	void FallControl ()
	{
		// Runs once per line, since activeLine is cleared at the end.
		if (activeLine != null&&lineGo.activeInHierarchy) {
			
			// The collider is built before the body turns dynamic, so the line falls with its
			// shape.
			activeLine.GoToInitialPoint ();
			lineGo.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;

			//Making the Phisics proper with assigned mass
			lineGo.GetComponent<Rigidbody2D>().mass=lineMass;
			// Continuous detection stops fast thin lines from passing through objects.
			lineGo.GetComponent<Rigidbody2D>().collisionDetectionMode=CollisionDetectionMode2D.Continuous;

			activeLine = null;
			mouseCollider.SetActive(false);
			islineCounted=false;

			
			
		}

	}
	
}
