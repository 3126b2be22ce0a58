/*
 * Turns the object this sits on from mouse or touch drag while a level is running, and shows the
 * equipped gun when it starts. Start enables the gun at StoreRecord.EquipedGun and stores the
 * starting rotation. Update adds the input deltas to two running angles, clamps them, and applies
 * them as yaw and pitch on top of that stored rotation. Turning only happens between calls to
 * istriggerpressed and istriggerrelease, which set a shared flag. Touch drags are scaled
 * differently for Android screens over 6.5 inches and when zoomed, and only touches in the left
 * 85% of the screen count.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// this script controls gun rotation and activation in the game
/// </summary>
public class GunController : MonoBehaviour
{
	/// <summary>
	/// Start hides the entries from index 1 up and then shows the one at StoreRecord.EquipedGun, so
	/// that value must be a valid index into this array.
	/// </summary>
	public 	GameObject[] Guns;
	public 	enum RotationAxes {MouseXAndY = 0, MouseX = 1, MouseY = 2}
	/// <summary>
	/// Chooses which angles Update changes: MouseX only yaws, MouseY only pitches, and the default
	/// changes both.
	/// </summary>
	public 	RotationAxes axes = RotationAxes.MouseXAndY;
	public 	float 		sensitivityX = 15f;
	public 	float 		sensitivityY = 15f;
	/// <summary>
	/// Limits in degrees for the running yaw (X) and pitch (Y); ClampAngle keeps the angles inside
	/// them on every frame they change.
	/// </summary>
	public 	float		minimumX;
	public 	float 		maximumX;
	public 	float 		minimumY;
	public 	float 		maximumY;
	public 	Camera 		FPScamera, Gunview;
	/// <summary>
	/// Running angles in degrees. Each frame the rotation is rebuilt from them rather than added to
	/// the current rotation, so the clamps bound the total turn.
	/// </summary>
	private float 		rotationX 		= 0F;
	private float 		rotationY 		= 0F;

	/// <summary>
	/// Touch area for turning, computed once: the full height, and from the left edge to 85% of the
	/// width. On a 1920-pixel-wide screen only touches with x below 1632 turn the gun.
	/// </summary>
	private Rect			rectRotate = new Rect(0, 0f, Screen.width-Screen.width*.15f, Screen.height);
	private int 			GunIndex;
	/// <summary>
	/// Base rotation captured in Start; every rotation Update writes is this times the yaw and
	/// pitch, so the limits are measured from it.
	/// </summary>
	private Quaternion 		originalRotation;
	/// <summary>
	/// Set and cleared by the trigger button handlers; while it is false, no input turns the gun.
	/// </summary>
	private bool 			mousetrigger;
	private soundManager 	_refsoundManager;

	public const string		path="Items";

	/// <summary>
	/// all guns activation and other settings defined here
	/// </summary>
	void Start ()
	{
		for (int i = 1; i < Guns.Length; i++) 
		{
			Guns [i].gameObject.SetActive (false);
		}
		Guns [StoreRecord.EquipedGun].gameObject.SetActive (true);
		originalRotation = transform.rotation;
		rotationX = transform.rotation.x;
		rotationY = transform.rotation.y;
	}

	/// <summary>
	/// Converts pixels to inches with Screen.dpi and takes the diagonal. 1920 by 1080 at 320 dpi
	/// gives 6 by 3.375 inches, about 6.88, which Update treats as a tablet. A dpi of 0 makes the
	/// float division give infinity, which also counts as a tablet.
	/// </summary>
	public static float DeviceDiagonalSizeInInches ()
	{
		float screenWidth = Screen.width / Screen.dpi;
		float screenHeight = Screen.height / Screen.dpi;
		float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));

		Debug.Log("Getting device inches: " + diagonalInches);
		return diagonalInches;
	}

	/// <summary>
	/// all guns rotation set on mobile and PC here
	/// </summary>
	void Update ()
	{
		// Input is ignored unless play has started and is not paused, failed or completed;
		// MissionComplete and MissionFailed clear these flags when leaving.
		if (GameRecord.gameStarts && !GameRecord.gamePaused && !GameRecord.gameFailed && !GameRecord.gameCompleted) {
			// Only the Windows editor reads the mouse axes; every other platform takes the touch
			// branch below.
			if (Application.platform == RuntimePlatform.WindowsEditor) {
				
				if (mousetrigger) {
					if (axes == RotationAxes.MouseXAndY) {
						
						rotationX += Input.GetAxis ("Mouse X") * sensitivityX;
						rotationY += Input.GetAxis ("Mouse Y") * sensitivityY;
						rotationX = ClampAngle (rotationX, minimumX, maximumX);
						rotationY = ClampAngle (rotationY, minimumY, maximumY);
				
						Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
						Quaternion yQuaternion = Quaternion.AngleAxis (rotationY, -Vector3.right);
						transform.rotation = originalRotation * xQuaternion * yQuaternion;
						
				
					} else if (axes == RotationAxes.MouseX) {
				
						rotationX += Input.GetAxis ("Mouse X") * sensitivityX;
						rotationX = ClampAngle (rotationX, minimumX, maximumX);
						Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
						transform.rotation = originalRotation * xQuaternion;
				
					} else {
						rotationY += Input.GetAxis ("Mouse Y") * sensitivityY;
						rotationY = ClampAngle (rotationY, minimumY, maximumY);
						// A negative angle about +right is the same turn as the positive angle
						// about -right used in the other modes.
						transform.rotation = originalRotation * Quaternion.AngleAxis (-rotationY, Vector3.right);
					}
				}

			}else {
				if (mousetrigger) {
				
					// Each touch inside rectRotate adds its own drag, so two fingers in the area
					// turn the gun by the sum of their moves.
					for (int t = 0; t < Input.touchCount; t++) {
						if (rectRotate.Contains (Input.GetTouch (t).position)) {
						
							if (axes == RotationAxes.MouseXAndY) {

								// Tablet drag is scaled by frame time. At sensitivity 15, a
								// 20-pixel drag in a 0.02 second frame turns 3.75 degrees when
								// zoomed and 18 degrees when not.
								if (Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches () > 6.5f) {  // For tablets

									if (GameRecord.isZoomed) {
										rotationX += Input.GetTouch (t).deltaPosition.x * (sensitivityX / 16f) * Time.deltaTime * 10;
										rotationY += Input.GetTouch (t).deltaPosition.y * (sensitivityY / 16f) * Time.deltaTime * 10;
									} else if (!GameRecord.isZoomed) {
										rotationX += Input.GetTouch (t).deltaPosition.x * (sensitivityX / 4f) * Time.deltaTime * 12;
										rotationY += Input.GetTouch (t).deltaPosition.y * (sensitivityY / 4f) * Time.deltaTime * 12;
									}

								} else {

									// Phones scale by pixels only. At sensitivity 15 the same
									// 20-pixel drag turns about 27 degrees when zoomed and 43 when
									// not, whatever the frame time.
									if (GameRecord.isZoomed) {
										rotationX += Input.GetTouch (t).deltaPosition.x * (sensitivityX / 11f);
										rotationY += Input.GetTouch (t).deltaPosition.y * (sensitivityY / 11f);
									} else if (!GameRecord.isZoomed) {
										rotationX += Input.GetTouch (t).deltaPosition.x * (sensitivityX / 7f);
										rotationY += Input.GetTouch (t).deltaPosition.y * (sensitivityY / 7f);
									}

								}

								rotationX = ClampAngle (rotationX, minimumX, maximumX);
								rotationY = ClampAngle (rotationY, minimumY, maximumY);

								Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
								Quaternion yQuaternion = Quaternion.AngleAxis (rotationY, -Vector3.right);

								transform.localRotation = originalRotation * xQuaternion * yQuaternion;
						
							} else if (axes == RotationAxes.MouseX) {
						
								// The single-axis touch modes use the raw sensitivity, with no
								// screen size or zoom scaling.
								rotationX += Input.GetTouch(t).deltaPosition.x * sensitivityX;
								rotationX = ClampAngle (rotationX, minimumX, maximumX);
								Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
								transform.localRotation = originalRotation * xQuaternion;
						
							} else {
								rotationY += Input.GetTouch (t).deltaPosition.y * sensitivityY;
								rotationY = ClampAngle (rotationY, minimumY, maximumY);
								transform.localRotation = originalRotation * Quaternion.AngleAxis (-rotationY, Vector3.right);
							}
						}
						
					}
				}
			}
		}
	}

	/// <summary>
	/// Only exactly -360 or 360 is folded to 0 before clamping; any other value is simply clamped,
	/// so 370 with a maximum of 60 returns 60.
	/// </summary>
	public static float ClampAngle (float angle, float min, float max)
	{
		if (angle == -360F)
			angle += 360F;
		if (angle == 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}

	/// <summary>
	/// setting mouse move limitation
	/// </summary>
	public void RestrictMouseLook ()
	{
		levelcontainer allitems = levelcontainer.Load (path);
		foreach (Level v in allitems.Levels) {
			if (GameRecord.SelectedLevel == v.name) {
				return;
			}
		}

	}
	/// <summary>
	/// up button
	/// </summary>
	public  void upPos ()
	{
		// Moves the object half a world unit up; dnPos moves it down by the same amount, and
		// neither has a limit.
		transform.position = new Vector3 (transform.position.x, transform.position.y + .5f, transform.position.z);
	}

	/// <summary>
	/// down button
	/// </summary>
	public void dnPos ()
	{
		transform.position = new Vector3 (transform.position.x, transform.position.y - .5f, transform.position.z);
	}

	/// <summary>
	/// bool status when player presses & releases trigger button
	/// </summary>
	public void istriggerpressed ()
	{
		mousetrigger = true;
	}

	public void istriggerrelease ()
	{
		mousetrigger = false;
	}
}
