using System;
using UnityEngine;

/// <summary>
/// The runner: runs forward while a run is on, jumps on Space, and ends the run when it hits an
/// object tagged "Obstacle".
/// </summary>
public class PlayerControl : Unit
{
    public Transform CheckPoint;
    public ParticleSystem RespanParticle;

    bool running;
    Vector3 startPosition;

    void Awake()
    {
        startPosition = transform.position;
    }

    void OnEnable()
    {
        GameEvents.OnGameStart += OnGameStart;
        GameEvents.OnGameRestart += OnGameRestart;
        GameEvents.OnPlayerRespawn += OnPlayerRespawn;
    }

    void OnDisable()
    {
        GameEvents.OnGameStart -= OnGameStart;
        GameEvents.OnGameRestart -= OnGameRestart;
        GameEvents.OnPlayerRespawn -= OnPlayerRespawn;
    }

    /// <summary>
    /// A new run counts its distance from 0; the first runs ask for the help prompts, which bump
    /// "FirstTime".
    /// </summary>
    void OnGameStart(object obj, EventArgs args)
    {
        GameManager.CurrentDistanceOfTravel = 0;
        running = true;
        if (PlayerPrefs.GetInt("FirstTime") < 2)
        {
            InGameUIScript ui = FindObjectOfType<InGameUIScript>();
            ui.ShowHelp();
            ui.JumpHelp();
        }
    }

    void OnGameRestart(object obj, EventArgs args)
    {
        transform.position = startPosition;
        OnGameStart(obj, args);
    }

    void OnPlayerRespawn(object obj, EventArgs args)
    {
        running = true;
    }

    public override void Update()
    {
        move = running ? Vector3.forward : Vector3.zero;
        if (running && Input.GetKeyDown(KeyCode.Space))
        {
            jump = true;
        }
        float z = transform.position.z;
        base.Update();
        GameManager.CurrentDistanceOfTravel += transform.position.z - z;
    }

    void OnCollisionEnter(Collision incoming)
    {
        if (running && incoming.collider.CompareTag("Obstacle"))
        {
            running = false;
            GameObject.FindGameObjectWithTag("anim").GetComponent<Animator>().enabled = false;
            GameEvents.OnGameOver(null, null);
        }
    }
}
