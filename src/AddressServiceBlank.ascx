<%@ Control Language="C#" Inherits="Welririx.Property.AddressServiceBlank" %>
<%-- Empty placeholder swapped into UCCQuantityGarbageField when the service has no quantity/garbage fields or positions. --%>
