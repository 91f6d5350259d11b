/*
 * Button that turns green and sets net density to 0.74 when pressed; on release it hides
 * pausegamestuff, resumes time and sets density to 0.745.
 */
using UnityEngine;

public class resumegame : MonoBehaviour
{

public GameObject pausegamestuff;
	
	public InteractiveCloth net;
	
    public void  OnMouseDown (){
    guiText.material.color = Color.green;
    net.density = .74f;
    }
    
public  void OnMouseUp (){
    		guiText.material.color = Color.white;
    		pausegamestuff.SetActive(false);
    		Time.timeScale=1;
    		net.density = .745f;
    		}
    		
public  void Main (){}
}
