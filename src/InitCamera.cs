/*
 * Sets up the galaxy at start and drives the camera around the player's star. Start builds and
 * visualizes the stars, picks a random kingdom home as the player's system and makes its sun the
 * target. LateUpdate glides the camera toward the target in follow mode and ends that mode once
 * the camera stops moving. Update handles zoom, orbit, height and star switching only outside
 * follow mode, and PreviousNextStar re-enters follow mode.
 */
using UnityEngine;
using System.IO;

public class InitCamera : MonoBehaviour
{
    public Transform target;

    public Galaxy galaxy;
    public StarSystem starsystem;

    public float currentZ;
    private float angleMax;

    private float posY;

    public float distance = 5.0f;

    public float height = 1.0f;

    public float heightDamping = 0.5f;
    public float rotationDamping = 0.1f;

    public bool follow = true;

    public float nearZoom = 10.0f;
    public float farZoom = -15.0f;

    private float allowX = 120f;

    void Awake()
    {
        if (!Directory.Exists("Saves"))
        {
            Directory.CreateDirectory("Saves");
        }
    }

    void Start()
    {
        Galaxy galaxy = new Galaxy();

        galaxy.InitializeStars(galaxy.NumOfStarSystem);

        StatusOut.SendPlanetsOut(galaxy.Solars);

        if (galaxy.Homes == null || galaxy.Homes.Count == 0)
        {
            Debug.Log("Failed to setup home stars!");
            throw new System.ArgumentException();
        }

        // The local galaxy shadows the field, which is assigned only after home stars exist;
        // Update does nothing while the field is null.
        this.galaxy = galaxy;

        System.Collections.Generic.List<GameObject> lstSolar = VisualMisc.VisualImplStars(galaxy.Solars);
        if (lstSolar == null || lstSolar.Count == 0)
        {
            Debug.Log("Failed to initialize visual planets!");
            throw new System.ArgumentException();
        }

        int idx = Utility.Random(galaxy.Homes.Count);

        galaxy.HomeStar = galaxy.Homes[idx];

        bool isok = false;

        foreach (StarSystem ss in galaxy.Solars)
        {
            if (ss.Location == galaxy.HomeStar)
            {
                isok = true;
                this.starsystem = ss;
            }
        }

        if (isok)
        {
            VisualMisc.RunStopStarSystem(this.starsystem, true);
            target = this.starsystem.Sunlight.transform;
        }
        else
        {
            Debug.Log("No player home!");
            throw new System.ArgumentException();
        }
    }

    void LateUpdate(){

        if (target == null || !follow)
            return;

        float wantedAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;

        float currentAngle = transform.eulerAngles.y;

        float currentHeight = transform.position.y;

        Vector3 oldPos = transform.position;

        // Each frame closes a fraction of the remaining gap: with the default dampings at 60 fps,
        // about 0.1 * 4 / 60 ≈ 0.0067 of the angle and 0.033 of the height.
        currentAngle = Mathf.LerpAngle(currentAngle, wantedAngle, 1f * rotationDamping * 4 * Time.deltaTime);

        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, 1f * heightDamping * 4 * Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0, currentAngle, 0);

        transform.position = target.position;
        transform.position -= (currentRotation * Vector3.forward * distance * 1.25f);

        transform.position = new Vector3( transform.position.x, currentHeight, transform.position.z);


        transform.LookAt(target);

        // Unity's Vector3 equality tolerates tiny differences, so follow mode ends once damping
        // settles. The zoom offset and orbit accumulator then reset, and the current height
        // becomes the base for manual height changes.
        if (transform.position == oldPos)
        {
            currentZ = 0;

            follow = false;

            angleMax = 0f;

            posY = transform.position.y;
        }

    }

    void Update()
    {

        if (galaxy == null)
            return;

        if (target && !follow)
        {
            float speed = 0f;

            int direction = 0;

            if (Input.GetKey("left"))
            {
                direction = -1;
            }
            else if (Input.GetKey("right"))
            {
                direction = 1;
            }

            if (direction != 0)
            {
                PreviousNextStar(direction);
            }

            // check if technology was opened
            bool t = GameObject.Find("guiCamera").GetComponent<GuiCamera>().techButton;

            // While the technology window is open, the camera ignores zoom input.
            if (!t)
            {

                if (Input.GetAxis("Mouse ScrollWheel") != 0)
                    speed = 8 * Input.GetAxis("Mouse ScrollWheel");

                if (Input.GetAxis("Vertical") != 0)
                    speed = 0.05f * Input.GetAxis("Vertical");

                currentZ += speed;

                // currentZ tracks zoom between farZoom and nearZoom, and vertical input overrides
                // the wheel when both are active. A step that ends outside the range is not
                // applied and currentZ is clamped; e.g. 9.8 plus a 0.8 wheel step is clamped to 10
                // with no movement.
                if (currentZ < nearZoom && currentZ > farZoom)
                    transform.Translate(0, 0, speed);

                if (currentZ > nearZoom)
                    currentZ = nearZoom;

                if (currentZ < farZoom)
                    currentZ = farZoom;

            }

            if (!Input.GetMouseButtonUp(1) && Input.GetMouseButton(1))
            {

                // angleMax counts raw Mouse X units while the orbit turns 15 degrees per unit, so
                // the ±120 bound allows up to 1800 degrees either way. At the bound, rotation
                // resumes only after the mouse moves back.
                angleMax += Input.GetAxis("Mouse X");

                if (angleMax > allowX)
                    angleMax = allowX;

                if (angleMax < -allowX)
                    angleMax = -allowX;

                if (angleMax > -allowX && angleMax < allowX)
                    transform.RotateAround(target.transform.position, Vector3.up, 15 * Input.GetAxis("Mouse X"));


                posY += Input.GetAxis("Mouse Y") * 0.5f;

                Vector3 npos = new Vector3(transform.position.x, posY, transform.position.z);

                transform.position = npos;
            }

            if (!Input.GetMouseButtonUp(0) && Input.GetMouseButton(0))
            {
            }

        }
    }

    void FixedUpdate()
    {

    }

    public void PreviousNextStar(int offset)
    {

        this.target = null;

        // The next system is looked up from the current one, so this must run before starsystem is
        // replaced. The old system is stopped and the new one started before follow mode glides
        // the camera over.
        StarSystem st = VisualMisc.FindNextStarSystem(galaxy, starsystem, offset);

        GameObject sun = st.Sunlight;

        VisualMisc.RunStopStarSystem(starsystem, false);

        VisualMisc.RunStopStarSystem(st, true);

        this.starsystem = st;

        this.target = sun.transform;

        follow = true;

    }

}
