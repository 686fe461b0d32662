/*
 * Base mover for a CharacterController: subclasses fill move and jump, and Update scales the move,
 * adds accumulated gravity or a jump impulse, and hands the sum to Move.
 */
using UnityEngine;

/// <summary>
/// Simple class with default move code
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class Unit : MonoBehaviour {

    public CharacterController control;

    protected bool jump;

    protected Vector3 move = Vector3.zero;

    public float PlayerSpeed = 1;

    public float turnSpeed = 90;

    public float jumpSpeed = 5;

    protected Vector3 gravity = Vector3.zero;

    public virtual void Start()
    {
        // Without a controller the component turns itself off, so Update never runs against a
        // missing reference.
        if (!control)
        {
            enabled = false;
        }
    }
    public virtual void Update()
    {
        move *=PlayerSpeed;
        if (control.isGrounded == false)
        {
            // Fall speed grows each airborne frame; with gravity of −9.81 on y, half a second in
            // the air gives about −4.9.
            gravity += Physics.gravity * Time.deltaTime;
        }
        else
        {
            gravity = Vector3.zero;
            // A jump is taken only when grounded, and the flag is cleared so that one request
            // makes one jump.
            if (jump)
            {

                gravity.y = jumpSpeed;
                jump = false;
            }
        }
        move += gravity;
        control.Move(move * Time.deltaTime);
    }
}
