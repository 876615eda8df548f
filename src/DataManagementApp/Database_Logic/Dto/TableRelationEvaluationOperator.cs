/*
 * Registers a DevExpress filter function named TableRelation that maps a TableRelation value to a
 * cardinality label, "1" for _1_Nes and "*" for _Nes, and declares its result type as string.
 */
using System;
using DevExpress.Data.Filtering;

namespace DataManagementApp.Database_Logic.Dto
{
    public class TableRelationEvaluationOperator : ICustomFunctionOperator
    {
        string ICustomFunctionOperator.Name => nameof(TableRelation);

        object ICustomFunctionOperator.Evaluate(params object[] operands)
        {
            switch ((TableRelation)operands[0])
            {
                case TableRelation._1_Nes:  return "1";
                case TableRelation._Nes: return "*";
                // Any other TableRelation value throws ArgumentException.
                default: throw new ArgumentException();
            }
        }

        Type ICustomFunctionOperator.ResultType(params Type[] operands)
        {
            return typeof(string);
        }
    }
}
