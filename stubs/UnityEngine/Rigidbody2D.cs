// Plain stand-in of the Unity engine: a body of mass 1 without gravity, slowed by its drag.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        internal Vector2 velocity;
        public float drag;

        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
        }

        internal void Move()
        {
            velocity = velocity * (1 / (1 + drag * Time.deltaTime));
            Vector2 position = transform.position;
            transform.position = new Vector2(position.x + velocity.x * Time.deltaTime, position.y + velocity.y * Time.deltaTime);
        }
    }
}
