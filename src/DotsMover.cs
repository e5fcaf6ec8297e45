/*
 * Moves a dot vertically every frame. On contact, a dot whose tag matches the other collider's tag
 * plays effects, scores and spawns the next dot; any other contact ends the game.
 */
using UnityEngine;

public class DotsMover : MonoBehaviour 
{
    float speed = 4f;
    int dir = 1;

    /// <summary>
    /// Called by name from the spawner with SendMessage: -1 moves the dot down, 1 moves it up.
    /// </summary>
    private void SetDir(int x)
    {
        dir = x;
    }

    void Update() 
    {
        transform.Translate(Vector3.up * speed*Time.deltaTime * dir);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Unity destroys the object at the end of the frame, so reading its tag below is still
        // valid.
        Destroy(gameObject);
        if (gameObject.tag == other.tag)
        {
            VFXSFXManager.Instance.SetFx(gameObject.tag);
            GameController.Instance.AddScore();
            DotsSpawn.Instance.SpawnDots();
        }
        else
        {
            GameController.Instance.GameOver();
        }
        
    }
}
