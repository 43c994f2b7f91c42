/*
 * Declares RayleighQuotient, a class whose only member is an empty parameterless constructor.
 */
namespace Science.Mathematics.LinearAlgebra
{
	class RayleighQuotient
	{
		public RayleighQuotient()
		{
		}
	}
}
