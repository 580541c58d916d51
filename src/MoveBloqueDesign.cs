/*
 * Lets the player drag a block with the mouse over objects tagged Map and drop it on a guide
 * plane. A press picks a block on the bloque layer that has nothing on top of it and moves it to
 * layer 2 so that later rays pass through it. While dragging, each frame casts from the shifted
 * cursor, places the guide plane on the Map object underneath (raised by doCheckTarget1 over
 * stacked blocks) and moves the block's parent at a fixed offset from the hit. Releasing the
 * button snaps the parent above the plane, restores the layer and raises objetoCambiado.
 */
using Unity;
using UnityEngine;

public class MoveBloqueDesign : MonoBehaviour
{
    public bool cambiado;
    GameObject getTarget;
    public GameObject target1;
    public GameObject esferaGuia;
    public GameObject planoGuia;
    private bool isMouseDragging;
    private Vector3 offsetValue;
    private Vector3 positionOfScreen;
    private Vector3 hitPosition;
    private Vector3 hitPosition1;
    private Vector3 hitPosition2;
    private Vector3 hitPosition3;
    private Vector3 hitPosition2Old;
    private Vector3 desiredPosition1;
    public bool cogeObjeto;
    public bool test1;
    public bool test2;
    private int giroOld;
    public float distancia;
    public LayerMask mascara;
    public LayerMask mascaraSubsuelo;
    private Vector3 vector;
    public float smoothSpeed = 2.5f;
    public LayerMask mask = -1; //"whatIsGround"
    public bool checkCollision; //si, sobre bloque
    public bool checkCollisionSubsuelo; //si debajo pasabale , rayo
    public bool checkCollisionTarget1;
    public float varx = -20f;
    public float vary = 20f;
    public bool check1;
    public bool check2;
    public bool check3;

    public float sphereRadius = 1f; //si debajo , 1 
    public GameObject esferita;

    /// <summary>
    /// True from the press until the first drag frame over a Map object, which fixes the ori
    /// offsets.
    /// </summary>
    private bool faseA;
    /// <summary>
    /// orix, oriy and oriz hold the offset from the cursor's Map hit to the block's parent, so
    /// later frames keep the block at the same distance from the cursor.
    /// </summary>
    private float orix;
    private float oriy;
    private float oriz;
    public float variax;
    public float variay;
    public float variaz;
    private float variablex;
    private float variablez;
    public float posiX;
    public float posiY;
    public float posiZ;
    public float desfase;
    private float desfase_old;
    public float bajaRayo;
    public float subeRayo;
    public float ratonx;
    public float ratonY;
    public float posicionlimiteY ;
    public float posicionlimitex1;
    public float posicionlimitex2;
    public float hitx;
    public float hity;
    public float hitz;
    public float arribay ;
    public bool salida;

    /// <summary>
    /// Raised on every drop; nothing in this class clears it.
    /// </summary>
    public static bool objetoCambiado = false;

    void Start()
    {

    }

    void Update()
    {
        // Cleared every frame so that they only show how many levels doCheckTarget1 raised the
        // plane during this frame.
        check1 = false;
        check2 = false;
        check3 = false;
       
        
        //mouse click
        if (Input.GetMouseButtonDown(0))
        {
         
            getTarget = ReturnClickedObject(out RaycastHit hit); //coge el cubo clicked, y lo mete en getTarget
           
            
            // Null when the click missed, hit another layer or the block has something on top; in
            // that case no drag starts.
            if (getTarget != null)
            {
                faseA = true;

                cogeObjeto = true;
               
                isMouseDragging = true;
               
                // The cursor is shifted by varx and vary before casting; with the defaults a
                // cursor at (500, 300) casts from (480, 320).
                Vector2 mousePos = new Vector2(Input.mousePosition.x + varx, Input.mousePosition.y + vary);

                Ray ray1 = Camera.main.ScreenPointToRay(mousePos);

               
                //en vez de de hitpoint l cubo, esta en hitPoint.point la mesh 
                if (Physics.Raycast(ray1, out RaycastHit hitPoint))
                {
                    if (hitPoint.collider.gameObject.tag == "Map")
                    {
                        
                        hitPosition = hitPoint.point;

                        esferaGuia.transform.position = hitPoint.point;


                        // Example: a hit at (30, 0, 50) puts the parent at (20, 16, 40).
                        hitPosition1 = new Vector3(hitPoint.point.x - 10, hitPoint.point.y + 16, hitPoint.point.z - 10); //offset
                       
                        hitPosition2 = new Vector3(hitPoint.point.x, hitPoint.point.y + 16, hitPoint.point.z);
                                                                      
                        getTarget.transform.parent.position = hitPosition1;
                       
                    }

                }

            }
        }
        //mouse click up
        if (Input.GetMouseButtonUp(0))
        {
            // Dragging ends even when no block was picked up.
            isMouseDragging = false;
            faseA = false;
            if (getTarget != null)
            {

                // Undoes the switch to layer 2 made in ReturnClickedObject, so the block can be
                // picked up again.
                getTarget.layer = LayerMask.NameToLayer("bloque");



                // The plane keeps the position from the last Map frame, so the block lands there
                // even if the cursor ended off the map.
                getTarget.transform.parent.position = new Vector3(planoGuia.transform.position.x, planoGuia.transform.position.y + 4.2f, planoGuia.transform.position.z);   //gira , position con delta (y ,4f
                objetoCambiado = true;
                cambiado = objetoCambiado;
            }
        }


        // This also runs on the press frame because isMouseDragging was just set, so on a press
        // over the map the faseA branch overrides the position set by the press.
        if (isMouseDragging)
        {

            Vector2 mousePos = new Vector2(Input.mousePosition.x + varx, Input.mousePosition.y + vary);
          
            Ray ray = Camera.main.ScreenPointToRay(mousePos);
           
            //en vez de de hitpoint l cubo, esta donde el cursor -- ray
                if (Physics.Raycast(ray, out RaycastHit hitPoint))
                {
                    if (hitPoint.collider.gameObject.tag == "Map")
                    {

                        // First Map hit after leaving the map: restores the saved plane
                        // coordinates and clears salida so that the next exit saves again.
                        if (salida)
                        {
                            //coge posiciones originales antes de salir de plano 
                            variax = posiX;
                            variay = posiY;
                            variaz = posiZ;
                            salida = false;
                        }


                        target1 = hitPoint.collider.gameObject;           //para que no vaya por el cubo que estas seleccionado
                        hitPosition = hitPoint.point;                     //posicion del click 3d


                        // hitx, hity and hitz keep the last Map hit; frames off the map and frames
                        // over other objects reuse them.
                        hity = hitPoint.point.y;        

                        // Hits left of x = -40 are held at -40, like z below.
                        if (hitPoint.point.x < -40)
                        {
                        hitx = -40;
                        }
                        else
                        {
                            hitx = hitPoint.point.x;
                        }

                        hitz = hitPoint.point.z;

                        if (hitPoint.point.z < -40)
                        {
                            hitz = -40;
                        }

                        if (hitPoint.point.z > 120)
                        {
                            hitz = 120;
                        }



                  
                        // The plane follows the position of the Map object under the cursor, not
                        // the hit point, so it snaps from object to object; x and z are clamped to
                        // [-20, 100], so an object at x = 110 puts the plane at x = 100.
                        variax = target1.transform.position.x;
                        
                        if (target1.transform.position.x < -20)
                        {
                            variax = -20;
                        }

                        if (target1.transform.position.x > 100)
                        {
                            variax = 100;
                        }

                    
                        variay = target1.transform.position.y;
                        
                        variaz = target1.transform.position.z;

                        

                        if (target1.transform.position.z < -20)
                        {
                            variaz = -20;
                        }

                        if (target1.transform.position.z > 100)
                        {
                            variaz = 100;
                        }
                       
                   
                        doCheckTarget1();
                        
                        planoGuia.transform.position = new Vector3(variax, variay, variaz);


                    ratonx = Input.mousePosition.x;
                    ratonY = Input.mousePosition.y;

                    if (faseA)            //activa esta opcion despues de mouse down y no hacerla despues 
                    {
                        // Example: with the plane at (10, 4, 20) and a hit at (12, 0, 18), the
                        // parent goes to (10, 39, 20) and ori becomes (-2, 39, 2); a later hit at
                        // (30, 0, 40) then gives (28, 39, 42).
                        hitPosition2 = new Vector3(planoGuia.transform.position.x, planoGuia.transform.position.y + 35, planoGuia.transform.position.z);
                       
                        getTarget.transform.parent.position = hitPosition2;
                        orix = planoGuia.transform.position.x - hitPoint.point.x  ;
                        oriy = planoGuia.transform.position.y - hitPoint.point.y + 35 ;
                        oriz = planoGuia.transform.position.z - hitPoint.point.z  ;
                        faseA = false;
                    }
                    else
                    {
                        hitPosition1 = new Vector3(hitx + orix, hity + oriy, hitz + oriz);
                        
                        getTarget.transform.parent.position = hitPosition1;
                    }
                    
                    }
                    else
                    {
                        // A hit on something not tagged Map leaves hitx, hity and hitz unchanged,
                        // so the block stays at its last map position.
                        hitPosition1 = new Vector3(hitx + orix, hity + oriy, hitz + oriz);
                        
                        getTarget.transform.parent.position = hitPosition1;
                    }

                   
                }else          //estoy fuera , el raycast no choca detectar que estoy fuera del mapa para ultima posicion de  hitpoint suba más de 30
                {

                    if (!salida)       //solo se activa una vez si estoy fuera del mapa
                    {
                        // Saves the plane coordinates once per exit so that the next Map hit can
                        // restore them.
                        posiX = variax;
                        posiY = variay;
                        posiZ = variaz;

                    }
       
                    salida = true;

                



                
                    // With no hit at all, the block is held at the last map hit plus the drag
                    // offset.
                    hitPosition1 = new Vector3(hitx + orix, hity + oriy, hitz + oriz);
                    
                    getTarget.transform.parent.position = hitPosition1; 
                
                }

              
            }


    }



    /// <summary>
    /// Uses the unshifted cursor. Physics.Raycast treats the scaled vector only as a direction and
    /// has no distance limit by default.
    /// </summary>
    private GameObject ReturnClickedObject(out RaycastHit hit)      //coge la informacion del cuadro seleccionado
    { 
        GameObject target = null;


        
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray.origin, ray.direction * 10, out hit))
        {
            //es capa de bloque , la mete la target
            if (hit.collider.gameObject.layer == LayerMask.NameToLayer("bloque"))
            {

                
                // Probes a sphere distancia above the block's centre against mascara; for example,
                // with distancia 8 a block at y = 4 is checked at y = 12. Any overlap means
                // something sits on the block, so it cannot be picked up.
                vector = new Vector3(hit.collider.gameObject.transform.position.x, hit.collider.gameObject.transform.position.y + distancia, hit.collider.gameObject.transform.position.z);
                esferita.transform.position = vector;

                checkCollision = Physics.CheckSphere(vector, sphereRadius, mascara);
        
                //si no choca nada encima
                if (!checkCollision)
                {
                    target = hit.collider.gameObject;
                    // Layer 2 is Unity's built-in Ignore Raycast layer, so the drag rays in Update
                    // hit whatever lies under the block.
                    target.layer = 2;       //disable raycast mask under user's finger // si no empieza a dar na liada

                }

            }
        }
       
        return target;
    }

    public void doCheckSubsuelo()

    {

        // Probes a sphere bajaRayo below the last Map hit against mascaraSubsuelo.
        vector = new Vector3(hitPosition.x, hitPosition.y - bajaRayo, hitPosition.z);
      
        checkCollisionSubsuelo = Physics.CheckSphere(vector, sphereRadius, mascaraSubsuelo);
    
    
    }

    /// <summary>
    /// Raises the plane by arribay for each occupied level, probing subeRayo above the current
    /// variay each time. With arribay 4 and two occupied levels, the plane rises by 8 and check1
    /// and check2 are set. The method stops after three levels.
    /// </summary>
    public void doCheckTarget1()

    {

        vector = new Vector3(variax, variay + subeRayo, variaz);                          //mira pa arriba si hay algo 
        
        checkCollisionTarget1 = Physics.CheckSphere(vector, sphereRadius, mascara);
       

        if (checkCollisionTarget1)
        {
            variay = variay + arribay;  //sube un bloque
            check1 = true;

            vector = new Vector3(variax, variay + subeRayo, variaz);

            checkCollisionTarget1 = Physics.CheckSphere(vector, sphereRadius, mascara);

            if (checkCollisionTarget1)
            {
                variay = variay + arribay;  //sube un bloque
                check2 = true;

                vector = new Vector3(variax, variay + subeRayo, variaz);
                checkCollisionTarget1 = Physics.CheckSphere(vector, sphereRadius, mascara);
                if (checkCollisionTarget1)
                {
                    variay = variay + arribay;  //sube un bloque
                    check3 = true;
                }
            }
        }

      }


}
