/*
 * Repaints tagged vehicle parts from a fixed palette and records the choice. select reads two
 * integers: isrim picks the target group (0 for objects tagged body1, 2 for chassis, any other
 * value for rim), and colornumber picks which of rimcolor1 to rimcolor11 on the paintcolors object
 * to apply. A colornumber of 12 calls stop on the renderpyoritys component of mopo33 instead of
 * painting. For body and chassis parts, the number of material slots a part receives depends on
 * the mopo value of the rendercamera on renderplace. After painting, each branch writes
 * colornumber into the matching saved field of the savepaint component on savepaintbutton, then
 * calls its paint method with the same number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI; //Added UI.

/// <summary>
/// Apart from respawns, no state is kept between calls. Each select call rebuilds its work from the
/// scene, so the outcome depends only on isrim, colornumber and the current scene objects.
/// </summary>
public class selectpaint : MonoBehaviour {
/// <summary>
/// Chooses the branch in select. 0 paints body1 objects and saves through paint1, and 2 paints
/// chassis objects and saves through paint3. Every other value, including 1 and negatives, paints
/// rim objects and saves through paint2.
/// </summary>
public int isrim;
/// <summary>
/// Palette index. Values 1 to 11 map one to one onto rimcolor1 to rimcolor11, and 12 calls stop
/// instead of painting. Any other value matches none of the tests, so no renderer changes, but it
/// is still written to the savepaint field and passed to the paint method.
/// </summary>
public int colornumber;
/// <summary>
/// Refilled by each branch of select with that branch's tag search, so it holds the objects matched
/// by the latest call. Nothing in this class reads it before it is refilled.
/// </summary>
public GameObject[] respawns;


	// Use this for initialization
	void Start () {
		
	}
	
/// <summary>
/// select() is meant to be wired to the button's click event. It looks up paintcolors,
/// renderplace, mopo33 and savepaintbutton by name on every call, so all four must exist and be
/// active in the scene, or the lookups return null.
/// </summary>
public void select()
{

			
			// Body branch. It finds the body1 objects, repaints them unless colornumber is 12,
			// then saves.
			if(isrim==0){
				// Filled even when colornumber is 12, but in that case the array is never
				// iterated.
				respawns = GameObject.FindGameObjectsWithTag("body1");
			// For 12 the body loop is skipped, yet the save calls after the loop still run, so
			// savedbody becomes 12 and paint1(12) is called.
			if(colornumber==12){GameObject.Find("mopo33").GetComponent<renderpyoritys>().stop();}
			
			else{foreach (GameObject respawn in respawns)
		{
			// When mopo equals 6, body parts get multi-slot material arrays; for any other mopo
			// each part gets the single chosen material. This lookup sits inside the loop, so it
			// is repeated once per tagged object.
			if(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo == 6){
			// Every body part except the one named Steer receives three slots, with reff first,
			// defaultmusta second and the chosen color last. For example, colornumber 4 gives
			// {reff, defaultmusta, rimcolor4}.
			if(respawn.gameObject.name!="Steer")
			{if(colornumber==1){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta ,  GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor1};}
			else if(colornumber==2){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor2};}
			else if(colornumber==3){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor3};}
			else if(colornumber==4){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor4};}
			else if(colornumber==5){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor5};}
			else if(colornumber==6){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor6};}
			else if(colornumber==7){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor7};}
			else if(colornumber==8){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8};}
			else if(colornumber==9){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor9};}
			else if(colornumber==10){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor10};}
			else if(colornumber==11){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().defaultmusta , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor11};}
			}
			// Steer gets a two-slot array, reff then the chosen color, with no defaultmusta. This
			// is a separate if rather than an else, but the two name tests are exclusive, so each
			// object matches exactly one of them.
			if(respawn.gameObject.name=="Steer")
			{if(colornumber==1){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor1};}
			else if(colornumber==2){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor2};}
			else if(colornumber==3){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor3};}
			else if(colornumber==4){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor4};}
			else if(colornumber==5){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor5};}
			else if(colornumber==6){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor6};}
			else if(colornumber==7){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor7};}
			else if(colornumber==8){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8};}
			else if(colornumber==9){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor9};}
			else if(colornumber==10){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor10};}
			else if(colornumber==11){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().reff , GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor11};}
			}
			}
			else {
				// When mopo is not 6, every body part, Steer included, gets the single chosen
				// material. A colornumber outside 1 to 11 falls through every test and leaves the
				// part as it was.
				if(colornumber==1){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor1;}
			else if(colornumber==2){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor2;}
			else if(colornumber==3){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor3;}
			else if(colornumber==4){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor4;}
			else if(colornumber==5){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor5;}
			else if(colornumber==6){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor6;}
			else if(colornumber==7){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor7;}
			else if(colornumber==8){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8;}
			else if(colornumber==9){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor9;}
			else if(colornumber==10){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor10;}
			else if(colornumber==11){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor11;}
			}
		}
			}
			// Reached for every colornumber in this branch, including 12 and out-of-range values,
			// so savedbody ends equal to colornumber on each path through the body branch.
			GameObject.Find("savepaintbutton").GetComponent<savepaint>().savedbody=colornumber;
			// savedbody is assigned before paint1 is called, so paint1 already sees the new value
			// if it reads that field.
			GameObject.Find("savepaintbutton").GetComponent<savepaint>().paint1(colornumber);




			/////// CHASSİS COLOR
			}
			else if(isrim==2){
				
				// The chassis branch follows the body branch's layout. It uses the chassis tag,
				// handles the object named crossirunko as a special case, and saves through
				// savedchassis and paint3.
				respawns = GameObject.FindGameObjectsWithTag("chassis");
			// As in the body branch, 12 skips painting but still reaches the chassis save calls
			// below.
			if(colornumber==12){GameObject.Find("mopo33").GetComponent<renderpyoritys>().stop();}
			
			else{foreach (GameObject respawn in respawns)
		{
			// Only when mopo is 6 is crossirunko treated differently; otherwise every chassis
			// object, crossirunko included, gets the single chosen material.
			if(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo == 6){
			
			// crossirunko receives a two-slot array. For colors 1 to 8 both slots hold the chosen
			// color, so 3 gives {rimcolor3, rimcolor3}. For 9, 10 and 11 the first slot holds
			// rimcolor8 and only the second slot holds the chosen color, so 10 gives {rimcolor8,
			// rimcolor10}.
			if(respawn.gameObject.name=="crossirunko"){
				if(colornumber==1){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor1,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor1};}
			else if(colornumber==2){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor2,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor2};}
			else if(colornumber==3){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor3,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor3};}
			else if(colornumber==4){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor4,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor4};}
			else if(colornumber==5){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor5,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor5};}
			else if(colornumber==6){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor6,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor6};}
			else if(colornumber==7){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor7,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor7};}
			else if(colornumber==8){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8};}
			else if(colornumber==9){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor9};}
			else if(colornumber==10){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor10};}
			else if(colornumber==11){respawn.gameObject.GetComponent<Renderer>().materials = new Material[] {GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8,GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor11};}
			}
			else {
			// Other chassis objects under mopo 6 get the same single-material assignment as the
			// non-6 path below.
			if(colornumber==1){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor1;}
			else if(colornumber==2){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor2;}
			else if(colornumber==3){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor3;}
			else if(colornumber==4){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor4;}
			else if(colornumber==5){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor5;}
			else if(colornumber==6){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor6;}
			else if(colornumber==7){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor7;}
			else if(colornumber==8){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8;}
			else if(colornumber==9){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor9;}
			else if(colornumber==10){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor10;}
			else if(colornumber==11){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor11;}
			}
			}
			else {
				// When mopo is not 6, each chassis object, whatever its name, gets the single
				// chosen material. Values outside 1 to 11 change nothing here.
				if(colornumber==1){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor1;}
			else if(colornumber==2){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor2;}
			else if(colornumber==3){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor3;}
			else if(colornumber==4){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor4;}
			else if(colornumber==5){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor5;}
			else if(colornumber==6){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor6;}
			else if(colornumber==7){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor7;}
			else if(colornumber==8){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8;}
			else if(colornumber==9){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor9;}
			else if(colornumber==10){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor10;}
			else if(colornumber==11){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor11;}
			}
		}
		}
			// Reached for every colornumber in this branch, so savedchassis records 12 or an
			// unmatched value just as it records a real color.
			GameObject.Find("savepaintbutton").GetComponent<savepaint>().savedchassis=colornumber;
			// Chassis saves go through paint3, while the body uses paint1 and rims use paint2, so
			// each group reports to its own savepaint method.
			GameObject.Find("savepaintbutton").GetComponent<savepaint>().paint3(colornumber);
			}
			///////  RIM COLOR
			else {
				
				// The rim branch covers every isrim value other than 0 and 2. It has no up-front
				// check for 12; that case is handled inside the loop instead.
				respawns = GameObject.FindGameObjectsWithTag("rim");

			// If no object carries the rim tag, the loop body never runs, so neither painting nor
			// the stop call for 12 happens. The save below still does.
			foreach (GameObject respawn in respawns)
		{
			// Rims take a single material regardless of mopo. With colornumber 12 each rim object
			// triggers its own stop call, so four rim objects mean four calls.
			if(colornumber==1){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor1;}
			else if(colornumber==2){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor2;}
			else if(colornumber==3){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor3;}
			else if(colornumber==4){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor4;}
			else if(colornumber==5){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor5;}
			else if(colornumber==6){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor6;}
			else if(colornumber==7){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor7;}
			else if(colornumber==8){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8;}
			else if(colornumber==9){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor9;}
			else if(colornumber==10){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor10;}
			else if(colornumber==11){respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor11;}
			else if(colornumber==12){GameObject.Find("mopo33").GetComponent<renderpyoritys>().stop();}
		}
			// savedrim is set for every colornumber before paint2 runs, in the same
			// assign-then-call order used by the other two branches.
			GameObject.Find("savepaintbutton").GetComponent<savepaint>().savedrim=colornumber;
			// paint2 is called with the same number just stored in savedrim, including 12 and
			// values that painted nothing.
			GameObject.Find("savepaintbutton").GetComponent<savepaint>().paint2(colornumber);}
	}
}
