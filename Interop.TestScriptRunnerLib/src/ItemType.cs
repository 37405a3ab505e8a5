/*
 * Lists the kinds of item a script can hold, as integer codes that cross the COM boundary
 * unchanged.
 */
namespace TestScriptRunnerLib {
    /// <summary>
    /// The numbering is not contiguous: no member has the value 5, 10 or 28. Keep the values
    /// exactly as written rather than renumbering them, or codes read from COM would map to the
    /// wrong names.
    /// </summary>
    public enum ItemType {
        
        /// <summary>
        /// errorItem is 0, which is also the value of default(ItemType).
        /// </summary>
        errorItem = 0,
        
        rootItem = 1,
        
        ifItem = 2,
        
        thenItem = 3,
        
        elseItem = 4,
        
        whileItem = 6,
        
        actionItem = 7,
        
        assignmentItem = 8,
        
        doItem = 9,
        
        lessThanItem = 11,
        
        lessThanOrEqualItem = 12,
        
        equalItem = 13,
        
        greaterThanOrEqualItem = 14,
        
        greaterThanItem = 15,
        
        notEqualItem = 16,
        
        integerItem = 17,
        
        stringItem = 18,
        
        idItem = 19,
        
        newItem = 20,
        
        deleteItem = 21,
        
        arithmeticItem = 22,
        
        incrementItem = 23,
        
        decrementItem = 24,
        
        commentItem = 25,
        
        testResultItem = 26,
        
        resultItem = 27,
        
        includeItem = 29,
        
        endIncludeItem = 30,
        
        sleepItem = 31,
        
        boolItem = 32,
        
        doubleItem = 33,
        
        sprintfItem = 34,
        
        arrayIndexItem = 35,
        
        andItem = 36,
        
        orItem = 37,
        
        notItem = 38,
        
        assertItem = 39,
        
        hexItem = 40,
        
        octalItem = 41,
        
        sscanfItem = 42,
        
        defaultItem = 43,
        
        arrayLengthItem = 44,
        
        ignoreResultItem = 45,
        
        functionItem = 46,
        
        functionCallItem = 47,
        
        arrayItem = 48,
        
        moveLogFileItem = 49,
        
        copyLogFileItem = 50,
        
        returnItem = 51,
        
        localItem = 52,
        
        abortItem = 53,
    }
}
