/*
 * Moves an object back and forth between begin and end at z 0. Each frame, x steps toward the
 * current target by speed times deltaTime, and y steps by that amount times YfromX, so a diagonal
 * path keeps its slope. When both axes come within 0.1 of the target, the direction flips.
 */
using UnityEngine;

public class MoveScript : MonoBehaviour {
    public Vector3 begin, end;
    public float speed = 1;
    bool firstDir = true;
    float YfromX;
    bool blockX =false;
    bool blockY =false;
    
    void Start()
    {
        // Starts at begin, so the first leg always runs toward end.
        transform.position = begin;
        // For a vertical path, x is frozen and y moves at the full speed because YfromX is 1.
        if ((end.x-begin.x)==0){
            blockX = true;
            YfromX =1;
        }
        else if ((end.y-begin.y)==0){
            blockY=false;
       // For a horizontal path, YfromX 0 makes the y step zero.
       YfromX = 0; 
        }
        else{
        // Example: begin (0,0) and end (4,2) give YfromX 0.5, so at speed 2 the object moves 2 per
        // second in x and 1 per second in y.
        YfromX =Mathf.Abs((end.y -begin.y)/(end.x-begin.x));
        }
    }
    void Update()
    {

        if (firstDir)  //в одну сторону
        {
            // The 0.1 window applies to each axis, and both axes must be inside it before the
            // direction flips.
            if (Mathf.Abs(transform.position.x-end.x) < 0.1f & Mathf.Abs(transform.position.y - end.y) < 0.1f)
            {
                firstDir = false;
            }
            else 
            {
                if (!blockX){
                    // Each axis picks its sign from the current side of the target, so a step that
                    // overshoots is pulled back on the next frame.
                    if (transform.position.x>end.x){
                        transform.position = new Vector3(transform.position.x - speed * Time.deltaTime, transform.position.y, 0);
                    }else
                    transform.position = new Vector3(transform.position.x + speed * Time.deltaTime, transform.position.y, 0);
                }

                if (!blockY){
                    if (transform.position.y>end.y){
                        transform.position = new Vector3(transform.position.x, transform.position.y - (speed * Time.deltaTime*YfromX), 0);
                    }else
                    transform.position = new Vector3(transform.position.x, transform.position.y + (speed * Time.deltaTime*YfromX), 0);
                }
            
            
            }    
        }
        else //в обратную сторону
        {
            // The return leg uses the same 0.1 test against begin.
            if (Mathf.Abs(transform.position.x-begin.x) < 0.1f & Mathf.Abs(transform.position.y - begin.y) < 0.1f)
            {
                firstDir = true;
            }
            else 
            {
                if (!blockX){
                    if (transform.position.x>begin.x){
                        transform.position = new Vector3(transform.position.x - speed * Time.deltaTime, transform.position.y, 0);
                    }else
                    transform.position = new Vector3(transform.position.x + speed * Time.deltaTime, transform.position.y, 0);
                }

                if (!blockY){
                    if (transform.position.y>begin.y){
                        transform.position = new Vector3(transform.position.x, transform.position.y - (speed * Time.deltaTime*YfromX), 0);
                    }else
                    transform.position = new Vector3(transform.position.x, transform.position.y + (speed * Time.deltaTime*YfromX), 0);
                }
            }
        }            
    }
}
