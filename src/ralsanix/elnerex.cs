/*
 * Gathers static shortcuts that scene scripts call to animate, toggle and sound objects. Most
 * actions come as a pair of overloads: one takes a GameObject, and the other looks the object up
 * by name with GameObject.Find and then does the same thing. Motion, rotation and scaling go to
 * iTween as hashtables with linear or spring easing. The switches set enabled on a BoxCollider,
 * tk2dButton or SpriteRenderer, and the sound and particle helpers play components on objects with
 * fixed scene names. No state is kept between calls; each call acts on the scene as it is at that
 * moment.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace ralsanix
{


    /// <summary>
    /// Every member is static and there are no fields, so callers write elnerex.move(...) and never
    /// need an instance.
    /// </summary>
    public class elnerex
    {

        //Move_to_postion
        public static void move(string str, float val_1,float val_2, float t)
        {
            // GameObject.Find sees only active objects and returns null for an unknown name. Each
            // string overload therefore throws a NullReferenceException when the name is missing
            // or its object is inactive, and the name must match exactly.
            iTween.MoveTo(GameObject.Find(str).gameObject,

                           iTween.Hash("x", val_1, "y", val_2,
                                        "easetype", iTween.EaseType.linear,
                                        "time", t));

        }

        public static void move(GameObject str, float val_1, float val_2, float t)
        {
            // Only x and y are given, so iTween keeps the current z and moves the object to world
            // position (val_1, val_2) in t seconds.
            iTween.MoveTo(str.gameObject,

                           iTween.Hash("x", val_1, "y", val_2,
                                        "easetype", iTween.EaseType.linear,
                                        "time", t));

        }


        //Move_to_postion_x
        public static void move_x(string str, float val,float t)
        {
            // With only x in the hash, the object slides horizontally while its y and z stay put.
            // For example, move_x(obj, 2, 0.5f) reaches x = 2 after half a second.
            iTween.MoveTo(GameObject.Find(str).gameObject,

                           iTween.Hash("x", val,
                                        "easetype", iTween.EaseType.linear,
                                        "time", t));

        }

        public static void move_x(GameObject str, float val, float t)
        {
            iTween.MoveTo(str.gameObject,

                           iTween.Hash("x", val,
                                        "easetype", iTween.EaseType.linear,
                                        "time", t));

        }


        //Move_to_postion_y
        public static void move_y(string str, float val, float t)
        {
            // Works like move_x but along y; the other two axes keep their current values.
            iTween.MoveTo(GameObject.Find(str).gameObject,

                           iTween.Hash("y", val,
                                        "easetype", iTween.EaseType.linear,
                                        "time", t));

        }

        public static void move_y(GameObject str, float val, float t)
        {
            iTween.MoveTo(str.gameObject,

                           iTween.Hash("y", val,
                                        "easetype", iTween.EaseType.linear,
                                        "time", t));

        }


        // Rotate_to val for z
        public static void rotate(string str, float val,float t)
        {

            // RotateTo sets an absolute z angle in degrees. A second call with the same val
            // therefore leaves the object where it is, unlike rotate_by.
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("z", val,
                                                                          "easetype", iTween.EaseType.linear,
                                                                          "time", t));


        }

        public static void rotate(GameObject str, float val, float t)
        {

            iTween.RotateTo(str.gameObject, iTween.Hash("z", val,
                                                                          "easetype", iTween.EaseType.linear,
                                                                          "time", t));


        }

        // Rotate_by val for z
        public static void rotate_by(string str, float val)
        {

            // RotateBy reads val as a fraction of a full turn, so 1 means 360 degrees. The speed
            // of 700 takes the place of a time value, and the loop type restarts the spin over and
            // over.
            iTween.RotateBy(GameObject.Find(str).gameObject, iTween.Hash("z", val, 
                                                                          "easetype", iTween.EaseType.linear,
                                                                          "speed", 700f,
                                                                          "looptype", iTween.LoopType.loop));


        }

        public static void rotate_by(GameObject str, float val)
        {

            // With loop set, the spin has no end of its own and continues until the tween is
            // stopped or the object is destroyed.
            iTween.RotateBy(str.gameObject, iTween.Hash("z", val,
                                                                          "easetype", iTween.EaseType.linear,
                                                                          "speed", 700f,
                                                                          "looptype", iTween.LoopType.loop));


        }

        // To scale val for x and y
        public static void scale(string str, float val_1, float val_2,float t)
        {

            // ScaleTo sets absolute local scale; z is untouched because only x and y are given.
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1,
                                                                         "y", val_2,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t));


        }

        public static void scale(GameObject str, float val_1, float val_2, float t)
        {

            iTween.ScaleTo(str.gameObject, iTween.Hash("x", val_1,
                                                                         "y", val_2,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t));


        }

        // To scale val for x 

        public static void scale_x(string str, float val,float t)
        {

            // Scales only x, while y and z keep their current values.
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("x", val,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t));


        }

        public static void scale_x(GameObject str, float val, float t)
        {

            iTween.ScaleTo(str.gameObject, iTween.Hash("x", val,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t));


        }

        // To scale val for y 
        public static void scale_y(string str, float val,float t)
        {

            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("y", val,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t));


        }

        public static void scale_y(GameObject str, float val, float t)
        {

            iTween.ScaleTo(str.gameObject, iTween.Hash("y", val,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t));


        }

        // shake object with val_for x and y 
        public static void shake(string str, float val_1, float val_2, float t)
        {

            // Despite the name, shake rotates to the given x and y angles. With loop set, it jumps
            // back to the starting angle each time t seconds pass, so it repeats until the tween
            // is stopped.
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1,
                                                                          "y", val_2,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t,
                                                                         "looptype", iTween.LoopType.loop));


        }

        public static void shake(GameObject str, float val_1, float val_2, float t)
        {

            iTween.RotateTo(str.gameObject, iTween.Hash("x", val_1,
                                                                          "y", val_2,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t,
                                                                         "looptype", iTween.LoopType.loop));


        }

        

        // shake object with x
        public static void shake_x(string str, float val, float t)
        {

            // This is the same looping rotation as shake, but only about x; the shake_* pairs
            // differ only in which axis they write.
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("x", val, 
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t,
                                                                         "looptype", iTween.LoopType.loop));


        }

        public static void shake_x(GameObject str, float val, float t)
        {

            iTween.RotateTo(str.gameObject, iTween.Hash("x", val,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t,
                                                                         "looptype", iTween.LoopType.loop));


        }
        // shake object with y
        public static void shake_y(string str, float val, float t)
        {

            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("y", val,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t, "looptype", iTween.LoopType.loop));


        }

        public static void shake_y(GameObject str, float val, float t)
        {

            iTween.RotateTo(str.gameObject, iTween.Hash("y", val,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t, "looptype", iTween.LoopType.loop));


        }
        // shake object with z
        public static void shake_z(string str, float val, float t)
        {

            // Looping about z turns a flat sprite in its own plane, the same axis rotate uses.
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("z", val,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t,
                                                                         "looptype", iTween.LoopType.loop));


        }

        public static void shake_z(GameObject str, float val, float t)
        {

            iTween.RotateTo(str.gameObject, iTween.Hash("z", val,
                                                                         "easetype", iTween.EaseType.linear,
                                                                         "time", t,
                                                                         "looptype", iTween.LoopType.loop));


        }

        public static void col_on(string str)
        {               
            // Each switch needs the named component on the object itself. Without it, GetComponent
            // finds nothing and the enabled assignment throws.
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        public static void col_on(GameObject str)
        {
            // With its BoxCollider off, the object takes no part in physics or trigger contacts
            // until col_on runs again.
            str.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        public static void col_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        public static void col_off(GameObject str)
        {
            str.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        public static void but_off(string str)
        {
           
            // Only the tk2dButton component is disabled; the object itself stays active.
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = false;
        }
        public static void but_off(GameObject str)
        {

            str.gameObject.GetComponent<tk2dButton>().enabled = false;
        }
        public static void but_on(string str)
        {
          
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = true;
        }
        public static void but_on(GameObject str)
        {

            str.gameObject.GetComponent<tk2dButton>().enabled = true;
        }

        public static void sprite_on(string str)
        {
            // Hiding the SpriteRenderer makes the object invisible while its colliders and scripts
            // keep running.
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        public static void sprite_on(GameObject str)
        {
            str.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        public static void sprite_off(string str)
        {

            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        public static void sprite_off(GameObject str)
        {

            str.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }

        public static void layer(string str, int n)
        {
            // sortingOrder sets draw order within a sorting layer, so a sprite set to 5 is drawn
            // over one set to 2.
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }
        public static void layer(GameObject str, int n)
        {
            // n may be negative; lower values are drawn behind higher ones.
            str.gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }

        // For Particles

        public static void particles_1()
        {
            // particles_1 plays one sound and two particle systems, all found by fixed names, so
            // each of those objects must exist and be active. particles_2 swaps in a different
            // sound object and set, and particles_3 plays only the sound and the shared last
            // system.
            GameObject.Find("particle_1").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().Play();

            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();


        }
        public static void particles_2()
        {
            // particles_2 and particles_3 use the same AudioSource, so calling one while the
            // other's clip plays restarts that clip rather than layering it.
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_2").GetComponent<ParticleSystem>().Play();

            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();


        }

        public static void particles_3()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
         

            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();


        }



        // For Remarks

        public static void amazing()
        {
            // Each remark plays the AudioSource on an object whose name matches the string
            // exactly, spaces and case included.
            GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
        }
        public static void amazing_u()
        {
            GameObject.Find("Amazing you did it").GetComponent<AudioSource>().Play();
        }
        public static void fantastic()
        {
            GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
        }
        public static void good_job()
        {
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();
        }
        public static void nice()
        {
            GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
        }
        public static void very_good()
        {
            GameObject.Find("Very good").GetComponent<AudioSource>().Play();
        }
        public static void outstanding()
        {
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
        }
        public static void splendid()
        {
            GameObject.Find("Splendid").GetComponent<AudioSource>().Play();
        }


        //for click

        public static void click()
        {
            // Random.Range with int arguments excludes the upper bound, so rn runs from 1 to 18
            // and exactly one branch below plays. For example, rn = 13 plays the object named
            // click_1.
            int rn = Random.Range(1, 19);
            if (rn == 1) { GameObject.Find("click-1").GetComponent<AudioSource>().Play(); }
            else if (rn == 2) { GameObject.Find("click-2").GetComponent<AudioSource>().Play(); }
            else if (rn == 3) { GameObject.Find("click-3").GetComponent<AudioSource>().Play(); }
            else if (rn == 4) { GameObject.Find("click-4").GetComponent<AudioSource>().Play(); }
            else if (rn == 5) { GameObject.Find("click-5").GetComponent<AudioSource>().Play(); }
            else if (rn == 6) { GameObject.Find("click-6").GetComponent<AudioSource>().Play(); }
            else if (rn == 7) { GameObject.Find("click-7").GetComponent<AudioSource>().Play(); }
            else if (rn == 8) { GameObject.Find("click-8").GetComponent<AudioSource>().Play(); }
            else if (rn == 9) { GameObject.Find("click-9").GetComponent<AudioSource>().Play(); }
            else if (rn == 10) { GameObject.Find("click-10").GetComponent<AudioSource>().Play(); }
            else if (rn == 11) { GameObject.Find("click-11").GetComponent<AudioSource>().Play(); }
            else if (rn == 12) { GameObject.Find("Click-12").GetComponent<AudioSource>().Play(); }
            else if (rn == 13) { GameObject.Find("click_1").GetComponent<AudioSource>().Play(); }
            else if (rn == 14) { GameObject.Find("click_2").GetComponent<AudioSource>().Play(); }
            else if (rn == 15) { GameObject.Find("click_3").GetComponent<AudioSource>().Play(); }
            else if (rn == 16) { GameObject.Find("click_4").GetComponent<AudioSource>().Play(); }
            else if (rn == 17) { GameObject.Find("click_5").GetComponent<AudioSource>().Play(); }
            else if (rn == 18) { GameObject.Find("click_6").GetComponent<AudioSource>().Play(); }




        }
        // on hit

        public static void hit(string ob)
        {
            // The shared Hit_03 effect is first moved to the target and then played, so the burst
            // appears where the object is. Because Find returns the same object each time, a later
            // hit moves the effect away from the earlier spot.
            GameObject.Find("Hit_03").transform.position = GameObject.Find(ob).gameObject.transform.position;

            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();

        }
        public static void hit(GameObject ob)
        {
            GameObject.Find("Hit_03").transform.position = ob.gameObject.transform.position;

            // Hit_03 must carry a ParticleSystem; it is looked up twice, once to move it and once
            // to play it.
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();

        }

        // pop up
        public static void pop_up(string str)
        {
            // Scales to 0.8 in half a second, and pingPong sends it back and forth without end.
            // This gives a pulse between the starting scale and 0.8; pop_Stop tweens back to 1
            // over 0.1 s.
            iTween.ScaleTo(GameObject.Find(str),

                           iTween.Hash("x", 0.8f, "y", 0.8f,
                                        "easetype", iTween.EaseType.linear,
                                        "time", 0.5f,
                                        "looptype", iTween.LoopType.pingPong));

        }
        public static void pop_up(GameObject str)
        {
            iTween.ScaleTo(str,

                           iTween.Hash("x", 0.8f, "y", 0.8f,
                                        "easetype", iTween.EaseType.linear,
                                        "time", 0.5f,
                                        "looptype", iTween.LoopType.pingPong));

        }

        // pop stop

        public static void pop_Stop(string str)
        {
            iTween.ScaleTo(GameObject.Find(str),

                           iTween.Hash("x", 1f, "y", 1f,
                                        "easetype", iTween.EaseType.linear,
                                        "time", 0.1f));

        }
        public static void pop_Stop(GameObject str)
        {
            // pop_Stop always returns to scale 1, so an object whose resting scale differs from 1
            // is left at 1 afterwards.
            iTween.ScaleTo(str,

                           iTween.Hash("x", 1f, "y", 1f,
                                        "easetype", iTween.EaseType.linear,
                                        "time", 0.1f));

        }

        // move path

        public static void move_path(GameObject obj, string path_name, float t)
        {

            // The points come from the iTweenPath with this name, and the object follows them in
            // order over t seconds.
            iTween.MoveTo(obj.gameObject,

                           iTween.Hash("path", iTweenPath.GetPath(path_name),
                                        "easetype", iTween.EaseType.linear,
                                        "time", t));

        }
        public static void move_path(string obj, string path_name, float t)
        {

            iTween.MoveTo(GameObject.Find(obj),

                           iTween.Hash("path", iTweenPath.GetPath(path_name),
                                        "easetype", iTween.EaseType.linear,
                                        "time", t));

        }

        // move_to


        public static void move_to(GameObject ob, GameObject ob2, float t)
        {
            // The target position is read once at call time, so if ob2 moves later, ob still heads
            // to where ob2 was.
            iTween.MoveTo(ob, iTween.Hash("position", ob2.gameObject.transform.position,
                                         "easetype", iTween.EaseType.linear,
                                         "time", t));

        }
        public static void move_to(string ob, string ob2, float t)
        {
            // Both names are looked up, so either missing name throws before any tween starts.
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("position", GameObject.Find(ob2).gameObject.transform.position,
                                         "easetype", iTween.EaseType.linear,
                                         "time", t));

        }

        // pull and shake style

        public static IEnumerator call_out_fun(GameObject obj)
        {

            // This body runs only when a MonoBehaviour starts it with StartCoroutine. Calling it
            // directly just builds an iterator, and nothing moves.
            iTween.MoveTo(obj, iTween.Hash("y", 1f,
                                             "easetype", iTween.EaseType.spring,
                                             "time", 1f));

            // The spring move takes 1 s and the wait 2 s, so the object rests at y = 1 for about a
            // second before rising to y = 4.
            yield return new WaitForSeconds(2f);
            iTween.MoveTo(obj, iTween.Hash("y", 4f,
                                                "easetype", iTween.EaseType.spring,
                                                "time", 1f));

        }




    }


}
