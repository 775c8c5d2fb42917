using FixedMath;

/// <summary>
/// Moves a body through one physics step: forces into velocity, then velocity into position.
/// </summary>
public interface IIntegrator
{
    void IntegrateForces(DBody body, Fix32 delta);

    void IntegrateVelocities(DBody body, Fix32 delta);
}
