/*
 * Steps a body: IntegrateForces updates velocity from gravity, force times inverse mass, and Drag.
 * IntegrateVelocities then moves the body by velocity times delta plus translate and clears both.
 */
using FixedMath;

public class EulerImplicit : IIntegrator
{
    public EulerImplicit()
    {

    }
    public void IntegrateForces(DBody body, Fix32 delta)
    {
        body.Velocity += (DWorld.GRAVITY + body.Force * body.InvMass) * delta;
        body.Velocity *= body.Drag;
    }
    public void IntegrateVelocities(DBody body, Fix32 delta)
    {
        body.Transform(body.Velocity * delta + body.translate);

        body.ClearForces();
        body.translate = Vector2F.Zero;
    }
}
