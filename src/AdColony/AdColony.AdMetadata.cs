/*
 * Declares demographic enums for education, gender and marital status. Each starts with Unknown,
 * so an unset or default value reads as Unknown.
 */
using UnityEngine;
using AdColonyMiniJSON;

namespace AdColony
{
    public enum AdMetadataEducationLevelType {
        Unknown,
        GradeSchool,
        SomeHighSchool,
        HighSchool,
        SomeCollege,
        AssociateDegree,
        BachelorDegree,
        GraduateDegree
    }

    public enum AdMetadataGenderType {
        Unknown,
        Male,
        Female
    }

    public enum AdMetadataMaritalStatusType {
        Unknown,
        Single,
        Married
    }
}
