/*
 * Holds pipe heat-loss data for space-heating distribution and for domestic hot water circulation,
 * plus running state for a least-squares line fit. The two distribution classes only copy their
 * constructor inputs into public fields. Every other field keeps its default of zero until code
 * outside these constructors assigns it. LinRegHelper only accumulates sums: the caller fills X
 * and Y, sets slope and y_intercept, and then threads a running sum through AddSquaredResidual one
 * point at a time.
 */
using System.Collections.Generic;

namespace phpp {
	public partial class c_phpp {

		/// <summary>
		/// Data holder for space-heating distribution pipes. The constructor stores only its seven
		/// inputs, so fields such as DesignReturnTemperatureDisPipes_degreeC, AverageSystemLoad and
		/// AnnualLossesDisPipes_kWh_a stay at zero here.
		/// </summary>
		public class c_hydronicHeating {
			public int Type; // each type has different input parameters!
			public double LenghtOfDistributionPipes_m;
			public double HeatLossCoefficientPerMeterDisPipe_W_mK;
			public double TemperatureOfTheRoomPipesDisPass_degreeC;
			public double DesignFlowTemperatureDisPipes_degreeC;
			public double DesignSystemHeatingLoadDisPipes_kW;
			public double Check_FlowTemperatureControl;
			public double DesignReturnTemperatureDisPipes_degreeC;
			public double AverageSystemLoad; //_{DisPipes,Syst}
			public double AverageDisPipeTemperature_degreeC;// _{DisPipes,med}
			public double AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma; // _{DisPipes,int,m}
			public double PossibleUtilizationFactorOfReleasedHeatDisPipes; // _{DisPipes,int, mon/ann}
			public double AnnualLossesDisPipes_kWh_a; // Q_{DisPipes,ls}

			public c_hydronicHeating(  // different system types have different input parameters
									int Type_,
									double LenghtOfDistributionPipes_m_,
									double HeatLossCoefficientPerMeterDisPipe_W_mK_,
									double TemperatureOfTheRoomPipesDisPass_degreeC_,
									double DesignFlowTemperatureDisPipes_degreeC_,
									double DesignSystemHeatingLoadDisPipes_kW_,
			                        double Check_FlowTemperatureControl_) {
				 Type = Type_;
				 LenghtOfDistributionPipes_m = LenghtOfDistributionPipes_m_;
				 HeatLossCoefficientPerMeterDisPipe_W_mK = HeatLossCoefficientPerMeterDisPipe_W_mK_;
				 TemperatureOfTheRoomPipesDisPass_degreeC = TemperatureOfTheRoomPipesDisPass_degreeC_;
				 DesignFlowTemperatureDisPipes_degreeC = DesignFlowTemperatureDisPipes_degreeC_;
				 DesignSystemHeatingLoadDisPipes_kW = DesignSystemHeatingLoadDisPipes_kW_;
				 Check_FlowTemperatureControl = Check_FlowTemperatureControl_;
			}
		}

		/// <summary>
		/// Data holder for hot water circulation pipes, individual pipes and storage. The
		/// constructor sets Type and eight inputs, and every other field stays zero until it is
		/// assigned elsewhere.
		/// </summary>
		public class c_dhwDistribution {
			public int Type;
			public double LenghtOfCirculationPipes_m;
			public double HeatLossCoefficientPerMeterCircPipe_W_m_K;
			public double TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC;
			public double DesignFlowTemperatureCircPipes_degreeC;
			public double DailyRunningHoursOfTheCirculation_h_d;
			public double DesignReturnTemperatureCircPipes_degreeC;
			public double mittlere_Leitungstemperatur_Zirkleitungen;
			public double AnnualRunningHoursOfTheCirculation_h_a;
			public double AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a; // _{DHW,Circ,inner}
			public double PossibleUtilizationFactorOfReleasedHeatDisPipes; // _{DHW,Circ,inner,mon/an} (for heating free of charge for circuit pipe)
			public double PossibleUtilizationFactorOfReleasedHeatCircPipes; // _{DHW,Circ,inner,mon/an} (for heating free of charge for circuit pipe)
			public double TotalLengthOfIndividualPipes; // _{DHW,Circ,lin,ind}
			public double ExteriorIndividualPipeDiameter_m; // _{DHW,Circ,lin,ind,di}
			public double InteriorIndPipeDiameter_m; // Calculated by PHPP
			public double WaterContentIndPipes_m3; // _{DHW,Circ,V,ind,w}
			public double WithalHeatedIndPipeVolume_m3; // _ (the whole individual pipe heated not only the length)
			public double HeatLossPerTabOpening_kWh_tabopening; // Q_{DHW,Circ,ind,ls} (per tappng opening)
			public double OccupancyCoefficientTabOpeningsPerYear; // n_{DHW,tap,a}
			public double AnnualHeatLossTabOpening_kWh_a; // Q_{DHW,Circ,ind,ls,a}
			public double AnnualHeatLossIndividualPipe_kWh_a; // Q_{DHW,Circ,ind,ls,ge,a}
			public double AnnualHeatLossCirculationPipe_kWh_a; // Q_{DHW,Circ,ls,ga,a}
			public double AnnualHeatLossStorage_kWh_a; // Q_{DHW,Circ,ga,ls,st,a}
			public double PossibleUtilizationFactorOfReleasedHeatIndPipes; // _{DHW,Circ,inner,mon/an} (for heating free of charge for ind pipes)
			public double AverageHeatReleaseFromStorage_W; // q_{DHW,Circ,Store}
			public double PossibleUtilizationFactorOfReleasedHeatStorage; // _{DHW,Circ,inner,mon/an} (for heating free of charge for storage)


			public c_dhwDistribution(int Type_,
									double LenghtOfCirculationPipes_m_,
									double HeatLossCoefficientPerMeterCircPipe_W_m_K_,
									double TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_,
									double DesignFlowTemperatureCircPipes_degreeC_,
									double DailyRunningHoursOfTheCirculation_h_d_,
									double TotalLengthOfIndividualPipes_,
									double ExteriorIndividualPipeDiameter_m_,
									double AverageHeatReleaseFromStorage_W_) {
// different system types have different input parameters
				Type = Type_;
				LenghtOfCirculationPipes_m = LenghtOfCirculationPipes_m_;
				HeatLossCoefficientPerMeterCircPipe_W_m_K = HeatLossCoefficientPerMeterCircPipe_W_m_K_;
				TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC = TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_;
				DesignFlowTemperatureCircPipes_degreeC = DesignFlowTemperatureCircPipes_degreeC_;
				DailyRunningHoursOfTheCirculation_h_d = DailyRunningHoursOfTheCirculation_h_d_;
				TotalLengthOfIndividualPipes = TotalLengthOfIndividualPipes_;
				ExteriorIndividualPipeDiameter_m = ExteriorIndividualPipeDiameter_m_;
				AverageHeatReleaseFromStorage_W = AverageHeatReleaseFromStorage_W_;

				// The diameter argument is taken in millimetres and stored in metres, so passing
				// 15 stores 0.015. The other lengths are stored without scaling.
				ExteriorIndividualPipeDiameter_m/= 1000; // mm to m
				}
		}

        // helper state for a simple linear regression of the line y = a + bx
        // with b ( slope ) and a ( y-intercept)
        private sealed class LinRegHelper {
            /// <summary>
            /// Counts calls to AddSquaredResidual, the only member of this class that changes it.
            /// </summary>
            public int n;
            public double sum2X;
            public double sum2Y;
            /// <summary>
            /// slope and y_intercept must be assigned before AddSquaredResidual is called.
            /// Otherwise the estimate uses zero for both.
            /// </summary>
            public double slope;
            public double y_intercept;
            public double yhat;
            public double res;
            /// <summary>
            /// The constructor does not create X or Y, so both lists must be assigned before
            /// ProductXY or AddSquaredResidual indexes into them.
            /// </summary>
            public List<double> X;
            public List<double> Y;

            public LinRegHelper() {
            }

            /// <summary>
            /// Adds the square of the argument to the running total, so 3 adds 9. AddSquareY does
            /// the same for sum2Y.
            /// </summary>
            public void AddSquareX(double i){
                this.sum2X+= i*i;
            }

            public void AddSquareY(double i){
                this.sum2Y+= i*i;
            }

            /// <summary>
            /// Returns a single product without accumulating it. The index must be valid in both X
            /// and Y.
            /// </summary>
            public double ProductXY(int i){
                return this.X[i] * this.Y[i];
            }

            /// <summary>
            /// Returns the passed-in sum plus this point's squared error, so the caller carries the
            /// total from call to call. For example, y_intercept 1, slope 2, X 3 and Y 6 give yhat
            /// 7 and res 1, which adds 1. yhat and res keep only the last point's values.
            /// </summary>
            public double AddSquaredResidual(double sum, int i){
                // estimated value
                this.yhat =  this.y_intercept + this.slope * this.X[i];
                // estimated value - actual value
                this.res = this.yhat - this.Y[i];
                this.n ++;
                return sum + this.res*this.res;
            }
        }
    }
}
